/*
 * Wraps a native corrupted-data error object as a subclass of the error Exception wrapper, holding
 * both its own and an upcast pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl.error {
public class CorruptedDataException : peak.afl.error.Exception {
  private HandleRef swigCPtr;

  internal CorruptedDataException(IntPtr cPtr, bool cMemoryOwn) : base(soldevik_aflPINVOKE.peak_afl_error_CorruptedDataException_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns this type's pointer, not the upcast one the base returns from its own getCPtr. A null
  /// wrapper gives a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(CorruptedDataException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CorruptedDataException obj) {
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
  /// This override also runs from the base finalizer. Whichever path runs first deletes the native
  /// object, and later calls find a zero handle and an ownership flag of false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_error_CorruptedDataException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CorruptedDataException(string string_, peak_afl_status code) : this(soldevik_aflPINVOKE.new_peak_afl_error_CorruptedDataException__SWIG_0(string_, (int)code), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
