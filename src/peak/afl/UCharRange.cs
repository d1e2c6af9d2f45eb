/*
 * Wraps a native record of three byte values: min, max and inc. Its properties read and write the
 * native fields directly rather than caching them. Each get or set is a native call followed by a
 * check for a pending native exception, which is then thrown. The default constructor creates a
 * native object that the wrapper owns and deletes on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl {
public class UCharRange : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UCharRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UCharRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(UCharRange obj) {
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

  ~UCharRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first call the handle is zero. Repeated Dispose calls, and the finalizer after an
  /// explicit Dispose, then do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_UCharRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Values are bytes, so only 0 to 255 can be stored. No relation between min, max and inc is
  /// checked in these accessors.
  /// </summary>
  public byte min { set {
      soldevik_aflPINVOKE.peak_afl_UCharRange_min_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = soldevik_aflPINVOKE.peak_afl_UCharRange_min_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte max { set {
      soldevik_aflPINVOKE.peak_afl_UCharRange_max_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = soldevik_aflPINVOKE.peak_afl_UCharRange_max_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte inc { set {
      soldevik_aflPINVOKE.peak_afl_UCharRange_inc_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = soldevik_aflPINVOKE.peak_afl_UCharRange_inc_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Any pending native exception is thrown before the constructor returns. The owned native object
  /// is then left for Dispose or the finalizer.
  /// </summary>
  public UCharRange() : this(soldevik_aflPINVOKE.new_peak_afl_UCharRange(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
