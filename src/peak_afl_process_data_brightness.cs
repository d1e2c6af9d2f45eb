/*
 * Read-only view of a native record holding an 8-bit average and two doubles, exposureTime and
 * gain. Every getter reads the native memory at the moment of the call. The public constructor
 * allocates the record and owns it, the internal one keeps the flag it is given, and Dispose(bool)
 * deletes only owned records, and only once.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// What a brightness controller measured and set on one image; read-only.
/// </summary>
public class peak_afl_process_data_brightness : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_process_data_brightness(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_process_data_brightness obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_process_data_brightness obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Example: an owning wrapper passed here ends with swigCMemOwn false and a zero handle,
      // while the returned handle carries the pointer to its new owner.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~peak_afl_process_data_brightness() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops two threads that call Dispose at the same time from deleting the record
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_process_data_brightness(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte average {
    get {
      // The value comes back as a byte, so it lies between 0 and 255.
      byte ret = soldevik_aflPINVOKE.peak_afl_process_data_brightness_average_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double exposureTime {
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_process_data_brightness_exposureTime_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public double gain {
    get {
      double ret = soldevik_aflPINVOKE.peak_afl_process_data_brightness_gain_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public peak_afl_process_data_brightness() : this(soldevik_aflPINVOKE.new_peak_afl_process_data_brightness(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
