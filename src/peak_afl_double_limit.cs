/*
 * Wraps a native record of two doubles. Each min or max access is one native call, and any
 * exception the native side recorded is rethrown right after that call returns. Instances built by
 * the public constructor own the record and later delete it; those built by the internal
 * constructor delete it only when cMemoryOwn was true.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native double min/max record: an exposure or gain limit.
/// </summary>
public class peak_afl_double_limit : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_double_limit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the wrapper is not finalized, and the record
    // not deleted, while a native call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_double_limit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_double_limit obj) {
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

  ~peak_afl_double_limit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zeroed handle makes a second Dispose, or the finalizer after swigRelease, do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_double_limit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double min {
    set {
      soldevik_aflPINVOKE.peak_afl_double_limit_min_set(swigCPtr, value);
      // The native setter may leave an exception pending instead of throwing; checking here raises
      // it at the property that caused it.
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_double_limit_min_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double max {
    set {
      soldevik_aflPINVOKE.peak_afl_double_limit_max_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_double_limit_max_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_double_limit() : this(soldevik_aflPINVOKE.new_peak_afl_double_limit(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
