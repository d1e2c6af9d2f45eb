/*
 * Wraps a native range object whose min, max and inc are unsigned 32-bit values. The constructor
 * allocates it and owns it, the properties forward reads and writes to native fields, and Dispose
 * or the finalizer deletes it at most once. A pending native exception is rethrown after each
 * call.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class IntRange : IDisposable {
  /// <summary>
  /// The HandleRef ties the pointer to this wrapper, so the wrapper is not collected in the middle
  /// of a native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; it is cleared on release and on first
  /// disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal IntRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out. It throws ApplicationException if nothing is owned, otherwise clears
  /// the flag, zeroes the handle through Dispose without deleting, and returns the old pointer. A
  /// null argument gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(IntRange obj) {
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

  ~IntRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The handle check makes a second Dispose, or finalization after Dispose, a no-op.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_IntRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Being uint, a negative limit cannot be stored; an unchecked cast of -1 would arrive as
  /// 4294967295. Ordering of min and max is not checked here.
  /// </summary>
  public uint min {
    set {
      soldevik_aflPINVOKE.peak_afl_IntRange_min_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_IntRange_min_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint max {
    set {
      soldevik_aflPINVOKE.peak_afl_IntRange_max_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_IntRange_max_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint inc {
    set {
      soldevik_aflPINVOKE.peak_afl_IntRange_inc_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_IntRange_inc_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public IntRange() : this(soldevik_aflPINVOKE.new_peak_afl_IntRange(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
