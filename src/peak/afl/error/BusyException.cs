/*
 * Wraps a native busy error object as a subclass of the error Exception wrapper, which owns the
 * shared ownership flag.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl.error {
public class BusyException : peak.afl.error.Exception {
  private HandleRef swigCPtr;

  /// <summary>
  /// Both handles refer to one native object. Only the pointer in swigCPtr is used for this type's
  /// delete.
  /// </summary>
  internal BusyException(IntPtr cPtr, bool cMemoryOwn) : base(soldevik_aflPINVOKE.peak_afl_error_BusyException_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BusyException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(BusyException obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_error_BusyException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates an owned native error from the message and the status value cast to int. It then
  /// throws any exception the native constructor left pending.
  /// </summary>
  public BusyException(string string_, peak_afl_status code) : this(soldevik_aflPINVOKE.new_peak_afl_error_BusyException__SWIG_0(string_, (int)code), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
