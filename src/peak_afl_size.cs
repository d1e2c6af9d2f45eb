/*
 * Owns or borrows a native record with an unsigned width and height, read and written one native
 * call at a time. The public constructor allocates the record and owns it, while internal code can
 * wrap a pointer it does not own. swigRelease passes ownership out by clearing the flag and
 * disposing, after which this wrapper holds a zero handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native width and height record.
/// </summary>
public class peak_afl_size : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_size(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Ownership is recorded before the pointer is stored. Both come from the caller, who decides
    // whether Dispose will free the record.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_size obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_size obj) {
    if (obj != null) {
      // Example: calling swigRelease twice on the same wrapper throws on the second call, because
      // the first call cleared swigCMemOwn.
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

  ~peak_afl_size() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Returns at once when the handle is already zero, as after a release or an earlier Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_size(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint width {
    set {
      soldevik_aflPINVOKE.peak_afl_size_width_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_size_width_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint height {
    set {
      soldevik_aflPINVOKE.peak_afl_size_height_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_size_height_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_size() : this(soldevik_aflPINVOKE.new_peak_afl_size(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
