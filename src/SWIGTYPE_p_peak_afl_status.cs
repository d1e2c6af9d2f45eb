/*
 * Wraps a raw native pointer in a HandleRef and hands it back on request; the wrapper never frees
 * the target.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_peak_afl_status {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_peak_afl_status(IntPtr cPtr, bool futureUse) {
    // Tying the handle to this keeps the wrapper alive for the duration of native calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_peak_afl_status() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_peak_afl_status obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_peak_afl_status obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
