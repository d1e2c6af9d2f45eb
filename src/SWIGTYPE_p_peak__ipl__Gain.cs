/*
 * Holds an opaque native pointer in a HandleRef and hands it out, with a null wrapper giving a
 * zero pointer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_peak__ipl__Gain {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_peak__ipl__Gain(IntPtr cPtr, bool futureUse) {
    // Using this as the HandleRef wrapper keeps the object reachable during a platform invoke
    // call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_peak__ipl__Gain() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_peak__ipl__Gain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the stored handle unchanged, as getCPtr does; the field is not cleared.
  /// </summary>
  internal static HandleRef swigRelease(SWIGTYPE_p_peak__ipl__Gain obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
