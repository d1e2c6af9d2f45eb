/*
 * Presents a native list of controllers as a count and an indexer, reading through to the native
 * list on each access. Disposal follows the same owned-pointer rule as the other list wrappers:
 * the native list is deleted at most once, and only when this wrapper owns it.
 */
namespace std {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The controllers of a manager; each item is a wrapper holding its own reference to the controller.
/// </summary>
public class ControllerList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControllerList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControllerList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ControllerList() {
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
          soldevik_aflPINVOKE.delete_ControllerList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      int ret = soldevik_aflPINVOKE.ControllerList_size(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak.afl.Controller this[int index] {
    get {
      IntPtr cPtr = soldevik_aflPINVOKE.ControllerList_getitem(swigCPtr, index);
      // A zero pointer yields null. Otherwise every read builds a new owning wrapper, so two reads
      // of the same index give two separate objects, each to be disposed on its own.
      peak.afl.Controller ret = (cPtr == IntPtr.Zero) ? null : new peak.afl.Controller(cPtr, true);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
