/*
 * Presents the native list of sharpness algorithm values as a read-only count and indexer. Each
 * access calls into the native list and rethrows any exception it left pending, and the list is
 * released on disposal only when this wrapper owns it.
 */
namespace std {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The sharpness measures a controller offers.
/// </summary>
public class ControllerSharpnessAlgorithmList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControllerSharpnessAlgorithmList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControllerSharpnessAlgorithmList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ControllerSharpnessAlgorithmList() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, and the handle is zeroed whether or not
        // the wrapper owned it. As a result, a second Dispose, or the finalizer after Dispose,
        // does nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_ControllerSharpnessAlgorithmList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      int ret = soldevik_aflPINVOKE.ControllerSharpnessAlgorithmList_size(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_controller_sharpness_algorithm this[int index] {
    get {
      // The raw number is cast without validation, because C# enum casts never check that the
      // value is defined.
      peak_afl_controller_sharpness_algorithm ret = (peak_afl_controller_sharpness_algorithm)soldevik_aflPINVOKE.ControllerSharpnessAlgorithmList_getitem(swigCPtr, index);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
