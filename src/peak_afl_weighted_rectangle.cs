/*
 * Wraps a native record that holds a rectangle and a uint weight. Reading roi returns a non-owning
 * peak_afl_rectangle over memory inside this record, so edits through it change this record, and
 * it must not be used after this wrapper frees the record. Writing roi passes the given
 * rectangle's pointer to the native setter.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native rectangle with the weight it counts with; roi refers into this record.
/// </summary>
public class peak_afl_weighted_rectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_weighted_rectangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_weighted_rectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_weighted_rectangle obj) {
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

  ~peak_afl_weighted_rectangle() {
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
          soldevik_aflPINVOKE.delete_peak_afl_weighted_rectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public peak_afl_rectangle roi {
    set {
      // getCPtr turns a null rectangle into a zero handle before the native call.
      soldevik_aflPINVOKE.peak_afl_weighted_rectangle_roi_set(swigCPtr, peak_afl_rectangle.getCPtr(value));
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      IntPtr cPtr = soldevik_aflPINVOKE.peak_afl_weighted_rectangle_roi_get(swigCPtr);
      // The false flag makes the returned wrapper a borrower: disposing it zeroes its handle but
      // leaves the memory, which this record still holds. A zero pointer gives null.
      peak_afl_rectangle ret = (cPtr == IntPtr.Zero) ? null : new peak_afl_rectangle(cPtr, false);
      // The pending check runs after the wrapper is built, so an exception thrown here discards
      // that wrapper.
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint weight {
    set {
      soldevik_aflPINVOKE.peak_afl_weighted_rectangle_weight_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      // The weight is read from the native record on each access.
      uint ret = soldevik_aflPINVOKE.peak_afl_weighted_rectangle_weight_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_weighted_rectangle() : this(soldevik_aflPINVOKE.new_peak_afl_weighted_rectangle(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
