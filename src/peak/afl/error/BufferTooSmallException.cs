/*
 * Wraps a native buffer-too-small error object on top of the error Exception wrapper. It shares
 * that base's ownership flag and disposal path.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl.error {
public class BufferTooSmallException : peak.afl.error.Exception {
  private HandleRef swigCPtr;

  internal BufferTooSmallException(IntPtr cPtr, bool cMemoryOwn) : base(soldevik_aflPINVOKE.peak_afl_error_BufferTooSmallException_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BufferTooSmallException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the inherited ownership flag before Dispose means neither this class nor the base
  /// deletes the native object. The returned handle carries the derived pointer.
  /// </summary>
  internal static HandleRef swigRelease(BufferTooSmallException obj) {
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
          soldevik_aflPINVOKE.delete_peak_afl_error_BufferTooSmallException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the same lock after this class's handle is zeroed. By then the flag is false,
      // so the base only zeroes the handle it holds.
      base.Dispose(disposing);
    }
  }

  public BufferTooSmallException(string string_, peak_afl_status code) : this(soldevik_aflPINVOKE.new_peak_afl_error_BufferTooSmallException__SWIG_0(string_, (int)code), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
