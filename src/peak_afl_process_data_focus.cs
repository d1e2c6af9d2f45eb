/*
 * Read-only wrapper over a native record with two int fields, focusValue and sharpnessValue, read
 * through native getters. The public constructor allocates the record and owns it; the internal
 * constructor wraps a pointer whose ownership the caller states. Disposing frees an owned record
 * and leaves the wrapper holding a zero handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The focus position and sharpness measured on one image; read-only.
/// </summary>
public class peak_afl_process_data_focus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_process_data_focus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_process_data_focus obj) {
    // Passing null yields a zero handle instead of throwing, so callers can forward an absent
    // record.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_process_data_focus obj) {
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

  ~peak_afl_process_data_focus() {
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
          soldevik_aflPINVOKE.delete_peak_afl_process_data_focus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int focusValue {
    get {
      // Each read is a fresh native call, so two reads can differ if the native side rewrites the
      // record in between.
      int ret = soldevik_aflPINVOKE.peak_afl_process_data_focus_focusValue_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public int sharpnessValue {
    get {
      int ret = soldevik_aflPINVOKE.peak_afl_process_data_focus_sharpnessValue_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// If allocation leaves a native exception pending, it is thrown here, after the chained
  /// constructor has already stored the pointer and marked it owned.
  /// </summary>
  public peak_afl_process_data_focus() : this(soldevik_aflPINVOKE.new_peak_afl_process_data_focus(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
