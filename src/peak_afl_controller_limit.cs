/*
 * Owns or borrows a native record holding two ints and exposes them as min and max properties that
 * read and write native memory directly, with no managed copy. The public constructor allocates
 * the record and takes ownership; the internal one wraps an existing pointer with whatever
 * ownership flag the caller gives. Dispose, the finalizer and swigRelease all lead into
 * Dispose(bool), which frees the record only while it is owned.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native int min/max record: the focus range a search stays in.
/// </summary>
public class peak_afl_controller_limit : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record. It is cleared once the record has been
  /// deleted or handed over.
  /// </summary>
  protected bool swigCMemOwn;

  internal peak_afl_controller_limit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_controller_limit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_controller_limit obj) {
    if (obj != null) {
      // Releasing a borrowed record is refused, because this wrapper cannot pass on an ownership
      // it does not hold.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose zero the handle without deleting, so the
      // returned pointer stays valid for its new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~peak_afl_controller_limit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_controller_limit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int min {
    set {
      soldevik_aflPINVOKE.peak_afl_controller_limit_min_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = soldevik_aflPINVOKE.peak_afl_controller_limit_min_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public int max {
    set {
      soldevik_aflPINVOKE.peak_afl_controller_limit_max_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = soldevik_aflPINVOKE.peak_afl_controller_limit_max_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_controller_limit() : this(soldevik_aflPINVOKE.new_peak_afl_controller_limit(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
