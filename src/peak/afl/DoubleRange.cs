/*
 * Wraps a native range object holding min, max and inc as doubles. The constructor allocates it
 * and takes ownership, the properties read and write its fields through the interop class, and
 * Dispose or the finalizer deletes it once. After every native call, a pending exception raised on
 * the native side is rethrown in managed code.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class DoubleRange : IDisposable {
  /// <summary>
  /// Putting this wrapper in the HandleRef keeps it from being collected while a native call is
  /// still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native object; false for borrowed pointers and after
  /// release.
  /// </summary>
  protected bool swigCMemOwn;

  internal DoubleRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DoubleRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. Ownership is cleared before Dispose, so Dispose
  /// zeroes the handle without deleting, and the old pointer is returned. Throws if this wrapper
  /// does not own its object; a null argument gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DoubleRange obj) {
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

  ~DoubleRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or released, so repeated Dispose calls
      // do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_DoubleRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Nothing on the managed side checks that min stays at or below max or that inc is positive;
  /// values go straight to the native field.
  /// </summary>
  public double min {
    set {
      soldevik_aflPINVOKE.peak_afl_DoubleRange_min_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_DoubleRange_min_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double max {
    set {
      soldevik_aflPINVOKE.peak_afl_DoubleRange_max_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_DoubleRange_max_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double inc {
    set {
      soldevik_aflPINVOKE.peak_afl_DoubleRange_inc_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_DoubleRange_inc_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DoubleRange() : this(soldevik_aflPINVOKE.new_peak_afl_DoubleRange(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
