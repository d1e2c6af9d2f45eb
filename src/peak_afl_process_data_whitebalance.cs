/*
 * Exposes a native record with three byte averages, for red, green and blue, and two double
 * ratios, for red and blue, all read-only through native getters. Ownership comes from the
 * constructor used, swigRelease hands it over, and Dispose(bool) deletes the record at most once.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The colour averages measured on one image and the balance ratios set; read-only.
/// </summary>
public class peak_afl_process_data_whitebalance : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_process_data_whitebalance(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef names this wrapper as its object, so the garbage collector keeps the wrapper
    // alive for the span of each native call that uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_process_data_whitebalance obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_process_data_whitebalance obj) {
    if (obj != null) {
      // Only an owning wrapper can give up its record; a borrowed one throws ApplicationException
      // and stays unchanged.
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

  ~peak_afl_process_data_whitebalance() {
    // The finalizer runs Dispose(false) for wrappers that were never disposed explicitly, so their
    // owned records are deleted on the finalizer thread.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose there is nothing left to free, so finalization is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_process_data_whitebalance(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte averageRed {
    get {
      // The byte return type keeps each average between 0 and 255.
      byte ret = soldevik_aflPINVOKE.peak_afl_process_data_whitebalance_averageRed_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public byte averageGreen {
    get {
      byte ret = soldevik_aflPINVOKE.peak_afl_process_data_whitebalance_averageGreen_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public byte averageBlue {
    get {
      byte ret = soldevik_aflPINVOKE.peak_afl_process_data_whitebalance_averageBlue_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double ratioRed {
    get {
      // Ratios are doubles, returned unchanged from the native record.
      double ret = soldevik_aflPINVOKE.peak_afl_process_data_whitebalance_ratioRed_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double ratioBlue {
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_process_data_whitebalance_ratioBlue_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_process_data_whitebalance() : this(soldevik_aflPINVOKE.new_peak_afl_process_data_whitebalance(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
