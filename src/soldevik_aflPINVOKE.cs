/*
 * Declares every native entry point of the soldevik_afl library as a static extern, so each
 * managed wrapper call becomes one direct native call. Objects cross the boundary as raw pointers:
 * new_ entries return an IntPtr, and later calls take it back wrapped in a HandleRef until the
 * matching delete_ entry frees it. Failures travel through the nested helpers instead: native code
 * calls a delegate registered once at type initialization, the delegate parks an exception in a
 * per-thread slot, and the caller collects it after the call returns. The registration must run
 * before any other native call can report a failure.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke module class: one extern per entry point of the native library, and the pending
/// exception through which the native side reports a failure during a call. After the call the
/// wrapper checks Pending and throws what Retrieve gives.
/// </summary>
class soldevik_aflPINVOKE {

  /// <summary>
  /// Exists only for its static constructor. Creating one instance, as the field below does, makes
  /// the runtime register the managed error callback with the native library exactly once.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// The native side calls a delegate of this shape with a message string, and the string is
    /// marshalled under the default DllImport string rules.
    /// </summary>
    public delegate void ExceptionDelegate(string message);

    /// <summary>
    /// The delegate is kept in a static field because the native library holds only a raw function
    /// pointer, which the garbage collector does not track. If no managed reference remained, the
    /// delegate could be collected and a later native error report would jump into freed memory.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);

    /// <summary>
    /// Hands the error delegate to the native library. Every native failure reported after this
    /// call reaches SetPendingApplicationException on the thread that made the failing call.
    /// </summary>
    [DllImport("soldevik_afl")]
    public static extern void SWIGRegisterExceptionCallbacks_soldevik_afl(ExceptionDelegate applicationDelegate);

    /// <summary>
    /// Runs on the native call's own thread, so the exception lands in that thread's pending slot.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      // Retrieve is evaluated as the argument before Set runs, so any exception already pending on
      // this thread becomes the InnerException and the slot is empty when Set checks it. For
      // example, two reports during one call produce an ApplicationException for the second
      // message whose inner exception is the first, and Set does not take its fatal path.
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Runs once per application domain, on first use of the helper type, and registers the
    /// delegate before the outer class can make any other native call.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_soldevik_afl(applicationDelegate);
    }
  }

  /// <summary>
  /// This field initializer forces SWIGExceptionHelper's static constructor to run as part of
  /// initializing soldevik_aflPINVOKE. Removing it would leave the callback unregistered, and
  /// native failures would no longer reach managed code.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  // An explicit static constructor keeps the type from being marked beforefieldinit, so the
  // registration above runs before the first native call rather than on first field access.
  static soldevik_aflPINVOKE() {
  }

  /// <summary>
  /// Holds at most one undelivered exception per thread, together with a process-wide count of how
  /// many threads currently hold one. Set is called from the native callback, and Pending and
  /// Retrieve are called by wrapper code after the native call returns.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception raised during one thread's
    /// native call cannot be picked up by another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads, unlike the slot above. It lets Pending and Retrieve answer without
    /// reading the thread-local slot whenever no thread has anything pending.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Serializes the increments and decrements of numExceptionsPending across threads.
    /// </summary>
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only when some thread has an exception pending and the calling thread's own slot is
    /// filled.
    /// </summary>
    public static bool Pending {
      get {
        // Example: thread A sets an exception, so the count becomes 1. Thread B then sees a count
        // above zero but a null slot and gets false, while thread A gets true.
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Stores one exception for the current thread and counts it. Every successful Set must be
    /// matched by exactly one successful Retrieve, or the next Set on this thread fails.
    /// </summary>
    public static void Set(Exception e) {
      // Refuses to overwrite an undelivered exception. The thrown ApplicationException names the
      // earlier exception in its message and carries the new one as its inner exception. The
      // earlier one stays pending and the count is unchanged.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count is raised, and both happen only after the overwrite
      // check has passed.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending for the current thread. Otherwise it returns the
    /// exception and empties the slot. Example: Set makes the count 1; the first Retrieve returns
    /// the exception and makes the count 0; a second Retrieve returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // When the count is zero, no thread has anything pending, so the thread-local slot is not
      // read at all.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // Clearing the slot before returning lets the next Set on this thread succeed instead of
          // raising the fatal error.
          pendingException = null;
          // The decrement happens under the same lock as Set's increment, so the count stays equal
          // to the number of filled slots.
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Two ThrowException entries take an int, and this one also takes a flag. The flag is marshalled
  /// with MarshalAs I1 as a single byte, not as the default four-byte Win32 BOOL, so its size
  /// matches a one-byte native bool.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void ThrowException__SWIG_0(int jarg1, [MarshalAs(UnmanagedType.I1)] bool jarg2);

  [DllImport("soldevik_afl")]
  public static extern void ThrowException__SWIG_1(int jarg1);

  /// <summary>
  /// Each delete_ entry frees the native object whose pointer the HandleRef wraps. The HandleRef
  /// keeps the managed wrapper reachable until the call returns, so a finalizer cannot run while
  /// the object is being freed. Each entry pairs with the new_ entry of the same type name.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ComponentAnalogGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ComponentCombinedGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ComponentDigitalGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ComponentExposureFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ComponentGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ComponentHostGainFinishedCallback(HandleRef jarg1);

  /// <summary>
  /// Controller and Manager objects are released through these entries as well, alongside the
  /// separate Destroy entries of the AutoController and AutoFeatureManager groups further down.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_Controller(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_DoubleRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_FinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_IntRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_Library(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_Manager(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ProcessDataCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ProcessingBrightnessCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ProcessingFocusCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_ProcessingWhitebalanceCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_UCharRange(HandleRef jarg1);

  /// <summary>
  /// Frees the native error objects. Each error type has its own delete_ entry even though the four
  /// derived ones are also reachable as the base Exception type.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_error_BadAccessException(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_error_BufferTooSmallException(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_error_BusyException(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_error_CorruptedDataException(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_error_Exception(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_library_Version_t(HandleRef jarg1);

  /// <summary>
  /// These constructors for the callback types each take a HandleRef to an existing object and
  /// return the raw pointer of the new native instance. The managed wrapper takes ownership of that
  /// pointer.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ComponentAnalogGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ComponentCombinedGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ComponentDigitalGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ComponentExposureFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ComponentGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ComponentHostGainFinishedCallback(HandleRef jarg1);

  /// <summary>
  /// The range and version constructors take no arguments and return a pointer to a new native
  /// instance. Callers then fill or read its fields through the _get and _set entries below.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_DoubleRange();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_FinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_IntRange();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_Library();

  /// <summary>
  /// The two Manager constructors have identical parameter lists. A C# extern cannot be overloaded
  /// on an identical signature, so they are told apart only by the __SWIG_0 and __SWIG_1 suffixes
  /// on the native symbol.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_Manager__SWIG_0(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_Manager__SWIG_1(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ProcessDataCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ProcessingBrightnessCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ProcessingFocusCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_ProcessingWhitebalanceCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_UCharRange();

  /// <summary>
  /// The error constructors take a message string and an int, and return a pointer to the new
  /// native error object. The string is marshalled under the default DllImport rules.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_error_BadAccessException__SWIG_0(string jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_error_BufferTooSmallException__SWIG_0(string jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_error_BusyException__SWIG_0(string jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_error_CorruptedDataException__SWIG_0(string jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_error_Exception__SWIG_0(string jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_library_Version_t();

  /// <summary>
  /// The AutoController entries return an int result directly. Values they read come back through
  /// HandleRef arguments that point at caller-owned native storage. Enumerations such as an
  /// algorithm choice are passed as plain int.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Algorithm_Get(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The GetList entries take two output handles after the controller handle, while a plain Get
  /// takes one.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Algorithm_GetList(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Algorithm_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Algorithm_Set(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoPercentile_Get(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The GetRange entries of this group take three output handles after the controller handle,
  /// while the limit GetRange entries further down take only one.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoPercentile_GetRange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoPercentile_IsSupported(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The parameter types differ per setting: the percentile is a double, target and tolerance are
  /// uint, hysteresis is a byte, and SkipFrames is a uint. The value passed must match the native
  /// type exactly, because the marshaller converts by these declared types.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoPercentile_Set(HandleRef jarg1, double jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTarget_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTarget_GetRange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTarget_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTarget_Set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTolerance_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTolerance_GetRange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTolerance_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_AutoTolerance_Set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessAlgorithm_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessAlgorithm_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessAlgorithm_Set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The component callback setter takes two int selectors and two handles, one more int than the
  /// controller-wide Callback_Set below.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessComponent_Callback_Set(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// Brightness-component entries take the component as an int selector before the output handle.
  /// Only Mode_IsSupported omits it.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessComponent_Mode_Get(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessComponent_Mode_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessComponent_Mode_Set(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessComponent_Status(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_BrightnessComponent_Unit_IsSupported(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Callback_Set(HandleRef jarg1, int jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// Create and Destroy bracket the lifetime of the native controller addressed through jarg1. No
  /// other entry of this group is called here between them.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Create(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Destroy(HandleRef jarg1);

  /// <summary>
  /// Limit Get and Set both take a HandleRef. Set hands over a filled native limit object rather
  /// than separate minimum and maximum values.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ExposureLimit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ExposureLimit_GetRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ExposureLimit_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ExposureLimit_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainAnalogLimit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainAnalogLimit_GetRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainAnalogLimit_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainCombinedLimit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainCombinedLimit_GetRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainCombinedLimit_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainDigitalLimit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainDigitalLimit_GetRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainDigitalLimit_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainHostLimit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainHostLimit_GetRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainHostLimit_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainLimit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainLimit_GetRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainLimit_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GainLimit_Set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// GetLastAutoAverages takes three output handles after the controller handle, while
  /// GetLastAutoAverage takes one.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GetLastAutoAverage(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_GetLastAutoAverages(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Hysteresis_Default(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Hysteresis_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Hysteresis_GetRange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Hysteresis_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Hysteresis_Set(HandleRef jarg1, byte jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Limit_Default(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Limit_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Limit_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Limit_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Mode_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Mode_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Mode_Set(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ROI_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ROI_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ROI_Preset_IsSupported(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The ROI preset is passed as an int selector, while ROI_Set takes a handle to a native
  /// rectangle.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ROI_Preset_Set(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_ROI_Set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SharpnessAlgorithm_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SharpnessAlgorithm_GetList(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SharpnessAlgorithm_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SharpnessAlgorithm_Set(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SkipFrames_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SkipFrames_GetRange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SkipFrames_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_SkipFrames_Set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Status(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Type_Get(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Weighted_ROI_Get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Weighted_ROI_IsSupported(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Weighted_ROI_Min_Size(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The weighted-ROI setter passes a handle plus a uint, in addition to the controller handle.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoController_Weighted_ROI_Set(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// The AutoFeatureManager entries follow the same convention: an int result, with the manager
  /// handle first. Controllers pass between a manager and its add, remove, create and destroy
  /// entries as HandleRefs.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_AddController(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_Controller_IsSupported(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_Create(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_CreateController(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_Destroy(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_DestroyAllController(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_DestroyController(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_Process(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_RemoveController(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// This SetCCM takes a handle and a uint after the manager, while Manager_SetCCM further down
  /// takes two handles and returns nothing.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_SetCCM(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_SetGainIPL(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_AutoFeatureManager_Status(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each callback type has three entries. _callback performs the native dispatch. The SwigExplicit
  /// variant runs the native class's own implementation directly, so a managed override can call
  /// its base without recursing into itself. director_connect hands native code the delegates that
  /// route calls back into managed overrides.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentAnalogGainFinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentAnalogGainFinishedCallback_callbackSwigExplicitComponentAnalogGainFinishedCallback(HandleRef jarg1);

  /// <summary>
  /// Native code keeps only a function pointer to the delegate passed here. The managed side must
  /// therefore hold a reference to that delegate for as long as the native object can invoke it.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentAnalogGainFinishedCallback_director_connect(HandleRef jarg1, peak.afl.ComponentAnalogGainFinishedCallback.SwigDelegateComponentAnalogGainFinishedCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentCombinedGainFinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentCombinedGainFinishedCallback_callbackSwigExplicitComponentCombinedGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentCombinedGainFinishedCallback_director_connect(HandleRef jarg1, peak.afl.ComponentCombinedGainFinishedCallback.SwigDelegateComponentCombinedGainFinishedCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentDigitalGainFinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentDigitalGainFinishedCallback_callbackSwigExplicitComponentDigitalGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentDigitalGainFinishedCallback_director_connect(HandleRef jarg1, peak.afl.ComponentDigitalGainFinishedCallback.SwigDelegateComponentDigitalGainFinishedCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentExposureFinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentExposureFinishedCallback_callbackSwigExplicitComponentExposureFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentExposureFinishedCallback_director_connect(HandleRef jarg1, peak.afl.ComponentExposureFinishedCallback.SwigDelegateComponentExposureFinishedCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentGainFinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentGainFinishedCallback_callbackSwigExplicitComponentGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentGainFinishedCallback_director_connect(HandleRef jarg1, peak.afl.ComponentGainFinishedCallback.SwigDelegateComponentGainFinishedCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentHostGainFinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentHostGainFinishedCallback_callbackSwigExplicitComponentHostGainFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ComponentHostGainFinishedCallback_director_connect(HandleRef jarg1, peak.afl.ComponentHostGainFinishedCallback.SwigDelegateComponentHostGainFinishedCallback_0 jarg2);

  /// <summary>
  /// The Controller entries return values directly instead of a status int. Several of them, the
  /// setters included, return nothing, so a native failure during them can reach managed code only
  /// through SWIGPendingException.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_BrightnessComponentGetMode(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_BrightnessComponentSetMode(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_BrightnessComponentStatus(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes the controller type as an int and returns a raw pointer to the new native Controller,
  /// which is released later through delete_peak_afl_Controller.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_Create(int jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_GetAlgorithm(HandleRef jarg1);

  /// <summary>
  /// Every IntPtr result in this group points at a native object, such as a list, range, limit or
  /// rectangle. It is read through the matching _get, _size or _getitem entries and must be freed
  /// through its delete_ entry.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetAlgorithmList(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_Controller_GetAutoPercentile(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetAutoPercentileRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_Controller_GetAutoTarget(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetAutoTargetRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_Controller_GetAutoTolerance(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetAutoToleranceRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_GetBrightnessAlgorithm(HandleRef jarg1);

  /// <summary>
  /// Hysteresis values cross as byte in all three of their getters, while auto target, auto
  /// tolerance and skip frames cross as uint.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_Controller_GetDefaultHysteresis(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetDefaultLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetExposureLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetExposureLimitRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainAnalogLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainAnalogLimitRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainCombinedLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainCombinedLimitRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainDigitalLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainDigitalLimitRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainHostLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainHostLimitRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetGainLimitRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_Controller_GetHysteresis(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetHysteresisRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_Controller_GetLastAutoAverage(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetLastAutoAverages(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetLimit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_GetMode(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetROI(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_GetSharpnessAlgorithm(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetSharpnessAlgorithmList(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_Controller_GetSkipFrames(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetSkipFramesRange(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetWeightedROIMinSize(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Controller_GetWeightedROIs(HandleRef jarg1);

  /// <summary>
  /// Every bool returned here is marshalled with MarshalAs I1, so only a single byte is read from
  /// the native return value. The default four-byte BOOL marshalling would read bytes the native
  /// side never set.
  /// </summary>
  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsAlgorithmSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsAutoPercentileSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsAutoTargetSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsAutoToleranceSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsBrightnessAlgorithmSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsBrightnessComponentModeSupported(HandleRef jarg1);

  /// <summary>
  /// This is the only Is...Supported query in this group that takes a selector: an int naming the
  /// brightness component.
  /// </summary>
  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsBrightnessComponentUnitSupported(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsGainLimitSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsHysteresisSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsLimitSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsModeSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsROIPresetSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsROISupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsSharpnessAlgorithmSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsSkipFramesSupported(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Controller_IsWeightedROISupported(HandleRef jarg1);

  /// <summary>
  /// Setters pass scalars by value and structured values as HandleRefs to native objects owned by
  /// the caller. The native side is given the pointer only for the duration of the call.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetAlgorithm(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetAutoPercentile(HandleRef jarg1, double jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetAutoTarget(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetAutoTolerance(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetBrightnessAlgorithm(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetExposureLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetGainAnalogLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetGainCombinedLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetGainDigitalLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetGainHostLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetGainLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetHysteresis(HandleRef jarg1, byte jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetLimit(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetMode(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetROI(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetROIPreset(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetSharpnessAlgorithm(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetSkipFrames(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetWeightedROI(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Controller_SetWeightedROIs(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_Status(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Controller_Type(HandleRef jarg1);

  /// <summary>
  /// DoubleRange exposes inc, max and min as paired _get and _set accessors. Each reads or writes
  /// one field of the native object addressed by jarg1.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern double peak_afl_DoubleRange_inc_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_DoubleRange_inc_set(HandleRef jarg1, double jarg2);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_DoubleRange_max_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_DoubleRange_max_set(HandleRef jarg1, double jarg2);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_DoubleRange_min_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_DoubleRange_min_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// peak_afl_Init and peak_afl_Exit return an int, while the Library_Init and Library_Exit entries
  /// further down return nothing. Any failure in those two can therefore surface only as a pending
  /// exception.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Exit();

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_FinishedCallback_callback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_FinishedCallback_callbackSwigExplicitFinishedCallback(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_FinishedCallback_director_connect(HandleRef jarg1, peak.afl.FinishedCallback.SwigDelegateFinishedCallback_0 jarg2);

  /// <summary>
  /// Takes a handle, a string and a second handle, and returns an int. The string is marshalled
  /// under the default rules.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_GetLastError(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// GetVersion takes four handles, one for each component read back.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_GetVersion(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_Init();

  /// <summary>
  /// IntRange has the same field layout as DoubleRange but crosses as uint, so values above
  /// int.MaxValue arrive correctly only when read as uint.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_IntRange_inc_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_IntRange_inc_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_IntRange_max_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_IntRange_max_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_IntRange_min_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_IntRange_min_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Library_Exit();

  /// <summary>
  /// The native result is converted to a managed string under the default string-return marshalling
  /// rules.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern string peak_afl_Library_GetLastError();

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Library_Init();

  /// <summary>
  /// Returns a pointer to a native Version_t, which is read through the peak_afl_library_Version_t
  /// entries.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Library_Version();

  /// <summary>
  /// Manager entries take the manager handle first and a controller handle or int selector second.
  /// Most return nothing, so failures arrive through the pending-exception path.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_AddController(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ControllerCount returns a uint. The list returned by ControllerList is read through
  /// ControllerList_size and ControllerList_getitem, whose count is an int.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_Manager_ControllerCount(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Manager_ControllerList(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Manager_CreateController(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_DestroyAllController(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_DestroyController(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Looks up a controller by an int selector and returns its raw pointer.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_Manager_GetController(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Manager_IsControllerSupported(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_Process(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_RemoveController(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_SetCCM(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_Manager_SetGainIPL(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Manager_Status returns a one-byte bool, while AutoFeatureManager_Status reports through an int
  /// result and an output handle.
  /// </summary>
  [DllImport("soldevik_afl")]
  [return: MarshalAs(UnmanagedType.I1)]
  public static extern bool peak_afl_Manager_Status(HandleRef jarg1);

  /// <summary>
  /// ProcessDataCallback carries two ints on each call. The Processing callbacks below carry a
  /// handle instead, which points at a native process_data object.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessDataCallback_callback(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessDataCallback_callbackSwigExplicitProcessDataCallback(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessDataCallback_director_connect(HandleRef jarg1, peak.afl.ProcessDataCallback.SwigDelegateProcessDataCallback_0 jarg2);

  /// <summary>
  /// The second handle refers to a process_data_brightness object, and the focus and whitebalance
  /// variants follow the same pattern. Their fields are read through the read-only _get accessors
  /// near the end of this class.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingBrightnessCallback_callback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingBrightnessCallback_callbackSwigExplicitProcessingBrightnessCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingBrightnessCallback_director_connect(HandleRef jarg1, peak.afl.ProcessingBrightnessCallback.SwigDelegateProcessingBrightnessCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingFocusCallback_callback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingFocusCallback_callbackSwigExplicitProcessingFocusCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingFocusCallback_director_connect(HandleRef jarg1, peak.afl.ProcessingFocusCallback.SwigDelegateProcessingFocusCallback_0 jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingWhitebalanceCallback_callback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingWhitebalanceCallback_callbackSwigExplicitProcessingWhitebalanceCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_ProcessingWhitebalanceCallback_director_connect(HandleRef jarg1, peak.afl.ProcessingWhitebalanceCallback.SwigDelegateProcessingWhitebalanceCallback_0 jarg2);

  /// <summary>
  /// UCharRange repeats the range layout with byte fields. Every value therefore lies between 0 and
  /// 255, and a larger value cannot be passed without a narrowing cast.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_UCharRange_inc_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_UCharRange_inc_set(HandleRef jarg1, byte jarg2);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_UCharRange_max_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_UCharRange_max_set(HandleRef jarg1, byte jarg2);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_UCharRange_min_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_UCharRange_min_set(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// Each SWIGUpcast entry takes the raw pointer of a derived error object and returns the pointer
  /// to use for its base Exception part. These entries take IntPtr, not HandleRef, because they are
  /// used while a wrapper is being built, before any HandleRef exists.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_error_BadAccessException_SWIGUpcast(IntPtr jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_error_BufferTooSmallException_SWIGUpcast(IntPtr jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_error_BusyException_SWIGUpcast(IntPtr jarg1);

  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_error_CorruptedDataException_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// code reads the int stored in a native error object. translateCode is static: it maps any int
  /// to text without needing an error object.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_error_Exception_code(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern string peak_afl_error_Exception_translateCode(int jarg1);

  /// <summary>
  /// The capitalised Major, Minor, Patch and Subminor entries are read-only methods. The lowercase
  /// _get and _set pairs below access the same-named fields directly.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_Major(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_Minor(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_Patch(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_Subminor(HandleRef jarg1);

  /// <summary>
  /// Returns the version as a managed string built under the default string-return marshalling.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern string peak_afl_library_Version_t_ToString(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_major_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_library_Version_t_major_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_minor_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_library_Version_t_minor_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_patch_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_library_Version_t_patch_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_library_Version_t_subminor_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_library_Version_t_subminor_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// AutoAveragesTuple has only getters, each returning one byte channel value. Managed code cannot
  /// write these values back.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern byte AutoAveragesTuple_blue_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte AutoAveragesTuple_green_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte AutoAveragesTuple_red_get(HandleRef jarg1);

  /// <summary>
  /// Each list pairs a _size entry with a _getitem entry. Callers use the int from _size to bound
  /// the zero-based index passed to _getitem.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int ControllerAlgorithmList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int ControllerAlgorithmList_size(HandleRef jarg1);

  /// <summary>
  /// ControllerList items are returned as raw pointers, while the two algorithm lists return their
  /// items as plain int values.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr ControllerList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int ControllerList_size(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int ControllerSharpnessAlgorithmList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int ControllerSharpnessAlgorithmList_size(HandleRef jarg1);

  /// <summary>
  /// WeightedRectangle is the only list with an Add entry. It appends the object behind jarg2 to
  /// the list behind jarg1.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void WeightedRectangle_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern IntPtr WeightedRectangle_getitem(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int WeightedRectangle_size(HandleRef jarg1);

  /// <summary>
  /// These delete_ entries free the helper objects returned by the Controller and Manager queries
  /// and by the constructors below. Each pointer is passed back to the delete_ entry of its own
  /// type.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern void delete_AutoAveragesTuple(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_ControllerAlgorithmList(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_ControllerList(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_ControllerSharpnessAlgorithmList(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_WeightedRectangle(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_controller_limit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_double_limit(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_process_data_brightness(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_process_data_focus(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_process_data_whitebalance(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_rectangle(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_size(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void delete_peak_afl_weighted_rectangle(HandleRef jarg1);

  /// <summary>
  /// Constructors for the helper types take no arguments and return a raw pointer. The new object
  /// is filled through its _set accessors before it is passed to a setter.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr new_WeightedRectangle();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_controller_limit();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_double_limit();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_process_data_brightness();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_process_data_focus();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_process_data_whitebalance();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_rectangle();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_size();

  [DllImport("soldevik_afl")]
  public static extern IntPtr new_peak_afl_weighted_rectangle();

  /// <summary>
  /// controller_limit stores min and max as int, while double_limit stores the same pair as double.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_controller_limit_max_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_controller_limit_max_set(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_controller_limit_min_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_controller_limit_min_set(HandleRef jarg1, int jarg2);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_double_limit_max_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_double_limit_max_set(HandleRef jarg1, double jarg2);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_double_limit_min_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_double_limit_min_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The process_data types have getters only. Their values are produced natively and reach managed
  /// code through the Processing callbacks.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_process_data_brightness_average_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_process_data_brightness_exposureTime_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_process_data_brightness_gain_get(HandleRef jarg1);

  /// <summary>
  /// Focus data reports focusValue and sharpnessValue as int. Whitebalance data reports byte
  /// averages per colour and double ratios for red and blue.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern int peak_afl_process_data_focus_focusValue_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern int peak_afl_process_data_focus_sharpnessValue_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_process_data_whitebalance_averageBlue_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_process_data_whitebalance_averageGreen_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern byte peak_afl_process_data_whitebalance_averageRed_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_process_data_whitebalance_ratioBlue_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern double peak_afl_process_data_whitebalance_ratioRed_get(HandleRef jarg1);

  /// <summary>
  /// Rectangle coordinates and extents are uint, so they can never be negative.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_rectangle_height_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_rectangle_height_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_rectangle_width_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_rectangle_width_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_rectangle_x_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_rectangle_x_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_rectangle_y_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_rectangle_y_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// size carries only width and height, with no position.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_size_height_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_size_height_set(HandleRef jarg1, uint jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_size_width_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_size_width_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The roi getter returns a pointer to the rectangle held inside the weighted rectangle. The
  /// setter passes a rectangle handle in, and the weight crosses as uint.
  /// </summary>
  [DllImport("soldevik_afl")]
  public static extern IntPtr peak_afl_weighted_rectangle_roi_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_weighted_rectangle_roi_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("soldevik_afl")]
  public static extern uint peak_afl_weighted_rectangle_weight_get(HandleRef jarg1);

  [DllImport("soldevik_afl")]
  public static extern void peak_afl_weighted_rectangle_weight_set(HandleRef jarg1, uint jarg2);
}
