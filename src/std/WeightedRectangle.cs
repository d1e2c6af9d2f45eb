/*
 * Wraps a growable native list of weighted rectangles. The public constructor creates an empty
 * list owned by this wrapper, Add appends through the native call, and Count and the indexer read
 * back through it. Like the other wrappers, it deletes the native list at most once, on Dispose or
 * finalization.
 */
namespace std {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A list of weighted rectangles; items are copies owned by their wrappers.
/// </summary>
public class WeightedRectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WeightedRectangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WeightedRectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WeightedRectangle() {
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
          soldevik_aflPINVOKE.delete_WeightedRectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      int ret = soldevik_aflPINVOKE.WeightedRectangle_size(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_weighted_rectangle this[int index] {
    get {
      // Each read wraps the returned pointer with ownership, so every call produces a distinct
      // object to dispose.
      peak_afl_weighted_rectangle ret = new peak_afl_weighted_rectangle(soldevik_aflPINVOKE.WeightedRectangle_getitem(swigCPtr, index), true);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// The chained constructor stores the pointer with ownership before the pending-exception check
  /// runs, so a throw here leaves the new list to the finalizer.
  /// </summary>
  public WeightedRectangle() : this(soldevik_aflPINVOKE.new_WeightedRectangle(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null rectangle reaches the native call as a zero handle through getCPtr.
  /// </summary>
  public void Add(peak_afl_weighted_rectangle x) {
    soldevik_aflPINVOKE.WeightedRectangle_Add(swigCPtr, peak_afl_weighted_rectangle.getCPtr(x));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
