/*
 * Wraps a native version record with four unsigned parts: major, minor, subminor and patch. Each
 * part is reachable twice. A lowercase property reads or writes the native field, and a
 * capitalized method calls a separate native accessor. ToString also asks the native side for its
 * text. Every native call is followed by a check that rethrows any exception the native side left
 * pending. The default constructor creates an owned native object, which Dispose or the finalizer
 * deletes.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl.library {
public class Version_t : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Version_t(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Version_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For a null wrapper, a zero handle is returned. Otherwise ownership moves to the caller: the
  /// flag is cleared, Dispose zeroes this wrapper's handle without deleting, and the saved handle
  /// still holds the native pointer.
  /// </summary>
  internal static HandleRef swigRelease(Version_t obj) {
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

  /// <summary>
  /// Runs only when Dispose was never called, since Dispose suppresses finalization. It passes
  /// false, but the cleanup path is the same.
  /// </summary>
  ~Version_t() {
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
          soldevik_aflPINVOKE.delete_peak_afl_library_Version_t(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each part is a uint, so it ranges from 0 to 4294967295. Setting a property writes straight to
  /// the native record, and no copy is kept here.
  /// </summary>
  public uint major { set {
      soldevik_aflPINVOKE.peak_afl_library_Version_t_major_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_major_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint minor { set {
      soldevik_aflPINVOKE.peak_afl_library_Version_t_minor_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_minor_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint subminor { set {
      soldevik_aflPINVOKE.peak_afl_library_Version_t_subminor_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_subminor_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint patch { set {
      soldevik_aflPINVOKE.peak_afl_library_Version_t_patch_set(swigCPtr, value);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_patch_get(swigCPtr);
      if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Overrides object.ToString, so string interpolation and concatenation of a Version_t use the
  /// native text.
  /// </summary>
  public override string ToString() {
    string ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_ToString(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a native accessor separate from the major property's getter, with the same
  /// pending-exception check.
  /// </summary>
  public uint Major() {
    uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_Major(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Minor() {
    uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_Minor(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Subminor() {
    uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_Subminor(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Patch() {
    uint ret = soldevik_aflPINVOKE.peak_afl_library_Version_t_Patch(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The created object is owned (true), so it is deleted when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public Version_t() : this(soldevik_aflPINVOKE.new_peak_afl_library_Version_t(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
