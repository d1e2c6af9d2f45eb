/*
 * Wraps a native record of three byte averages behind read-only properties; each get calls the
 * native accessor and rethrows any exception that call left pending. The pointer and ownership
 * flag are set once at construction. Dispose or the finalizer clears them, and the native record
 * is released only when this wrapper owns it.
 */
namespace std {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The red, green and blue averages a white balance controller last measured.
/// </summary>
public class AutoAveragesTuple : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected while a native
  /// call that received the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AutoAveragesTuple(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AutoAveragesTuple obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AutoAveragesTuple() {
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
          // Ownership is cleared before the delete call and the handle is zeroed afterwards, so a
          // second Dispose, or a finalizer run after Dispose, does nothing.
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_AutoAveragesTuple(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte red {
    get {
      byte ret = soldevik_aflPINVOKE.AutoAveragesTuple_red_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public byte green {
    get {
      byte ret = soldevik_aflPINVOKE.AutoAveragesTuple_green_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public byte blue {
    get {
      byte ret = soldevik_aflPINVOKE.AutoAveragesTuple_blue_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
