// Stand-in for the camera SDK's image processing module, which cannot be had here: host-side gain
// factors in native memory laid out as stubs/native/camera.h says, which the native stand-in of
// the auto-feature library sets through the pointer getCPtr hands over.
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Master, red, green and blue gain factors applied on the host, each within 1 to 8.
/// </summary>
public class Gain : IDisposable {
  private IntPtr block;

  public Gain() {
    block = Marshal.AllocHGlobal(6 * sizeof(double));
    Marshal.Copy(new double[] { 1, 1, 1, 1, 1, 8 }, 0, block, 6);
  }

  public static HandleRef getCPtr(Gain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : new HandleRef(obj, obj.block);
  }

  public double Master { get { return Read(0); } }
  public double Red { get { return Read(1); } }
  public double Green { get { return Read(2); } }
  public double Blue { get { return Read(3); } }

  private double Read(int index) {
    return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(block, index * sizeof(double)));
  }

  ~Gain() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    if (block != IntPtr.Zero) {
      Marshal.FreeHGlobal(block);
      block = IntPtr.Zero;
    }
  }
}

}
