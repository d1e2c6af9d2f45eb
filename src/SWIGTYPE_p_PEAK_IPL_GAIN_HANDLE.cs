/*
 * Carries an opaque native pointer between native calls without owning it. Nothing here allocates
 * or frees memory, and the class has no Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE obj) {
    // getCPtr maps a null wrapper to a zero handle, so an absent value can still be passed to a
    // native call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
