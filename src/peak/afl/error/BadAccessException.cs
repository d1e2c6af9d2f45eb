/*
 * Wraps a native bad-access error object as a subclass of the error Exception wrapper. It keeps
 * its own pointer alongside the upcast pointer that the base holds.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl.error {
public class BadAccessException : peak.afl.error.Exception {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call. swigCPtr keeps the unconverted one
  /// for this type's native calls.
  /// </summary>
  internal BadAccessException(IntPtr cPtr, bool cMemoryOwn) : base(soldevik_aflPINVOKE.peak_afl_error_BadAccessException_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BadAccessException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(BadAccessException obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Deletes through this type's native delete and clears the inherited ownership flag first.
  /// base.Dispose then finds nothing owned and only zeroes its own handle, so no second delete
  /// happens.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_error_BadAccessException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public BadAccessException(string string_, peak_afl_status code) : this(soldevik_aflPINVOKE.new_peak_afl_error_BadAccessException__SWIG_0(string_, (int)code), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
