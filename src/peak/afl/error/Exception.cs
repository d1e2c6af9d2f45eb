/*
 * Wraps a native error object that carries a message and a peak_afl_status code. It is the base
 * for the error types in this namespace, which share its protected ownership flag. It implements
 * only IDisposable and does not derive from System.Exception. code reads the status back from the
 * native object, and translateCode turns any status into text without needing an instance.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl.error {
public class Exception : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Exception(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Exception obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Exception obj) {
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

  ~Exception() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Virtual so subclasses can delete through their own native call first. They clear swigCMemOwn
  /// before calling this method, which then skips the delete and only zeroes the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_error_Exception(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Exception(string string_, peak_afl_status code) : this(soldevik_aflPINVOKE.new_peak_afl_error_Exception__SWIG_0(string_, (int)code), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns an int that is cast to the enum. A value with no named member comes
  /// back as a plain number in the enum type.
  /// </summary>
  public peak_afl_status code() {
    int ret = soldevik_aflPINVOKE.peak_afl_error_Exception_code(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Static and instance-free. The status is passed as its int value, and a pending native
  /// exception is thrown instead of returning the string.
  /// </summary>
  public static string translateCode(peak_afl_status status) {
    string ret = soldevik_aflPINVOKE.peak_afl_error_Exception_translateCode((int)status);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
