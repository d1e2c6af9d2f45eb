/*
 * Checks the library-level entry points: counted initialization, version reporting, the last-error
 * record, the mapping from status to exception, and plain value records. Several tests run the
 * same operation through the object wrappers and through the flat soldevik_afl functions with raw
 * unmanaged buffers, and require both paths to agree.
 */
using System;
using System.Runtime.InteropServices;
using peak.afl;
using peak.afl.error;
using Xunit;

public class LibraryTests : LibraryScope {
  [Fact]
  public void InitAndExitAreCounted() {
    // One extra Init paired with one Exit leaves the library usable, as the manager creation below
    // shows. The second Exit then ends initialization, so further Exit and Create calls fail with
    // NOT_INITIALIZED.
    Library.Init();
    Library.Exit();
    using (var camera = new peak.core.NodeMap())
    using (var manager = new Manager(camera))
      Assert.Equal(0u, manager.ControllerCount());
    Library.Exit();
    Throws(peak_afl_status.PEAK_AFL_STATUS_NOT_INITIALIZED, () => Library.Exit());
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_NOT_INITIALIZED, soldevik_afl.peak_afl_Exit());
    Throws(peak_afl_status.PEAK_AFL_STATUS_NOT_INITIALIZED, () => Controller.Create(peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_BRIGHTNESS));
    // Initializes again, so the library is left in the state the test found it in.
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_SUCCESS, soldevik_afl.peak_afl_Init());
  }

  [Fact]
  public void VersionFieldsMethodsAndTextAgree() {
    using (peak.afl.library.Version_t version = Library.Version()) {
      Assert.Equal(version.major, version.Major());
      Assert.Equal(version.minor, version.Minor());
      Assert.Equal(version.subminor, version.Subminor());
      Assert.Equal(version.patch, version.Patch());
      Assert.Equal(string.Join(".", version.Major(), version.Minor(), version.Subminor(), version.Patch()), version.ToString());
      Assert.Equal(version.ToString(), $"{version}");
      // The flat call writes the four unsigned parts into consecutive 4-byte slots at parts, parts
      // + 4, parts + 8 and parts + 12, which Read copies back.
      IntPtr parts = Alloc(16);
      var major = new SWIGTYPE_p_unsigned_int(parts, false);
      Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_SUCCESS, soldevik_afl.peak_afl_GetVersion(major,
        new SWIGTYPE_p_unsigned_int(parts + 4, false), new SWIGTYPE_p_unsigned_int(parts + 8, false), new SWIGTYPE_p_unsigned_int(parts + 12, false)));
      Assert.Equal(new[] { (int)version.major, (int)version.minor, (int)version.subminor, (int)version.patch }, Read(parts, 4));
      Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER, soldevik_afl.peak_afl_GetVersion(major, major, major, null));
    }
  }

  [Fact]
  public void LastErrorKeepsTheLastFailure() {
    // Building a manager from a null node map fails and records a last error.
    Assert.Throws<ApplicationException>(() => new Manager((peak.core.NodeMap)null));
    string text = Library.GetLastError();
    Assert.Contains("null pointer", text);
    IntPtr code = Alloc(4), size = Alloc(IntPtr.Size);
    // With a null text buffer the flat call reports the error code and the needed size. That size
    // counts the terminating NUL, so a 12-character message needs 13.
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_SUCCESS, soldevik_afl.peak_afl_GetLastError(new SWIGTYPE_p_peak_afl_status(code, false), null, new SWIGTYPE_p_size_t(size, false)));
    Assert.Equal((int)peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER, Marshal.ReadInt32(code));
    Assert.Equal(text.Length + 1, (long)Marshal.ReadIntPtr(size));
    // A capacity of 2 is below the needed size, so the call fails with BUFFER_TOO_SMALL. The check
    // after it shows that a failing query does not replace the stored error.
    Marshal.WriteIntPtr(size, (IntPtr)2);
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_BUFFER_TOO_SMALL, soldevik_afl.peak_afl_GetLastError(new SWIGTYPE_p_peak_afl_status(code, false), "..", new SWIGTYPE_p_size_t(size, false)));
    Assert.Equal(text, Library.GetLastError());
  }

  [Fact]
  public void ThrowExceptionThrowsForEveryFailureAndNotForSuccess() {
    soldevik_afl.ThrowException(peak_afl_status.PEAK_AFL_STATUS_SUCCESS);
    soldevik_afl.ThrowException(peak_afl_status.PEAK_AFL_STATUS_SUCCESS, true);
    // Every status other than success must throw an exception carrying that status, whether the
    // second argument is left out or passed as false.
    foreach (peak_afl_status status in Enum.GetValues<peak_afl_status>()) {
      if (status == peak_afl_status.PEAK_AFL_STATUS_SUCCESS)
        continue;
      Throws(status, () => soldevik_afl.ThrowException(status));
      Throws(status, () => soldevik_afl.ThrowException(status, false));
    }
  }

  [Fact]
  public void ErrorObjectsReportTheirCodeAndEachStatusHasAName() {
    var errors = new peak.afl.error.Exception[] {
      new peak.afl.error.Exception("error", peak_afl_status.PEAK_AFL_STATUS_ERROR),
      new BusyException("busy", peak_afl_status.PEAK_AFL_STATUS_BUSY),
      new BufferTooSmallException("small", peak_afl_status.PEAK_AFL_STATUS_BUFFER_TOO_SMALL),
      new BadAccessException("access", peak_afl_status.PEAK_AFL_STATUS_BAD_ACCESS),
      new CorruptedDataException("corrupted", peak_afl_status.PEAK_AFL_STATUS_CORRUPTED_DATA) };
    Assert.Equal(new[] { peak_afl_status.PEAK_AFL_STATUS_ERROR, peak_afl_status.PEAK_AFL_STATUS_BUSY, peak_afl_status.PEAK_AFL_STATUS_BUFFER_TOO_SMALL,
      peak_afl_status.PEAK_AFL_STATUS_BAD_ACCESS, peak_afl_status.PEAK_AFL_STATUS_CORRUPTED_DATA }, Array.ConvertAll(errors, e => e.code()));
    foreach (var e in errors)
      e.Dispose();
    // translateCode must return each enum member's own name.
    foreach (peak_afl_status status in Enum.GetValues<peak_afl_status>())
      Assert.Equal(status.ToString(), peak.afl.error.Exception.translateCode(status));
  }

  [Fact]
  public void RangesAndRecordsKeepWhatIsSet() {
    using (var ints = new IntRange { min = 1, max = 9, inc = 2 })
    using (var doubles = new DoubleRange { min = 0.5, max = 2.5, inc = 0.25 })
    using (var bytes = new UCharRange { min = 3, max = 200, inc = 1 })
    using (var weighted = new peak_afl_weighted_rectangle { weight = 7 })
    using (var limit = new peak_afl_double_limit { min = 1.5, max = 3 })
    using (var focus = new peak_afl_controller_limit { min = -4, max = 40 }) {
      // rect is disposed before the assertions read weighted.roi, so they pass only if weighted
      // kept values of its own.
      using (var rect = new peak_afl_rectangle { x = 1, y = 2, width = 3, height = 4 })
        weighted.roi = rect;
      Assert.Equal((1u, 9u, 2u), (ints.min, ints.max, ints.inc));
      Assert.Equal((0.5, 2.5, 0.25), (doubles.min, doubles.max, doubles.inc));
      Assert.Equal(((byte)3, (byte)200, (byte)1), (bytes.min, bytes.max, bytes.inc));
      Assert.Equal((1u, 2u, 3u, 4u, 7u), (weighted.roi.x, weighted.roi.y, weighted.roi.width, weighted.roi.height, weighted.weight));
      Assert.Equal((1.5, 3.0), (limit.min, limit.max));
      // The focus limit is signed, so the negative min of -4 is kept as set.
      Assert.Equal((-4, 40), (focus.min, focus.max));
    }
  }

  /// <summary>
  /// Copies count 32-bit integers from unmanaged memory into a new array.
  /// </summary>
  private static int[] Read(IntPtr p, int count) {
    int[] values = new int[count];
    Marshal.Copy(p, values, 0, count);
    return values;
  }
}
