/*
 * Wraps a native record of four unsigned ints, x, y, width and height, each with a getter and
 * setter that go straight to native memory. An instance owns the record when built by the public
 * constructor or with cMemoryOwn true. Otherwise it borrows the record, as the roi getter of the
 * weighted rectangle does, and only an owner deletes it on Dispose. Setting a property on a
 * borrowed instance writes into the record that holds it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native rectangle record: position and size in pixels.
/// </summary>
public class peak_afl_rectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal peak_afl_rectangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(peak_afl_rectangle obj) {
    // Other wrappers, such as the roi setter, use getCPtr to hand this record to native code; null
    // becomes a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(peak_afl_rectangle obj) {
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

  ~peak_afl_rectangle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A borrowed rectangle, such as one returned by roi, skips the delete and just drops its
        // pointer, leaving the enclosing record intact.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_rectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint x {
    set {
      // The uint type keeps x non-negative at the managed boundary.
      soldevik_aflPINVOKE.peak_afl_rectangle_x_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_rectangle_x_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint y {
    set {
      soldevik_aflPINVOKE.peak_afl_rectangle_y_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_rectangle_y_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint width {
    set {
      soldevik_aflPINVOKE.peak_afl_rectangle_width_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_rectangle_width_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint height {
    set {
      soldevik_aflPINVOKE.peak_afl_rectangle_height_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_rectangle_height_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Allocates a fresh native rectangle and takes ownership; its field values are whatever the
  /// native allocation sets.
  /// </summary>
  public peak_afl_rectangle() : this(soldevik_aflPINVOKE.new_peak_afl_rectangle(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}
