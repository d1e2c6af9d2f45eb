/*
 * Exposes the native library's static Init, Exit, GetLastError and Version calls, plus a
 * constructor that creates an owned native Library object. Each call checks for a pending native
 * exception after it returns and rethrows it.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class Library : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Library(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Library obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Refuses to release a non-owning wrapper. Otherwise it returns the pointer after Dispose has
  /// zeroed the handle but skipped the delete.
  /// </summary>
  internal static HandleRef swigRelease(Library obj) {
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

  ~Library() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Deletion happens only when the handle is non-zero and owned; the handle is zeroed either
      // way.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_Library(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void Init() {
    soldevik_aflPINVOKE.peak_afl_Library_Init();
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void Exit() {
    soldevik_aflPINVOKE.peak_afl_Library_Exit();
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native error text as a managed string. If an exception is pending, it is thrown
  /// instead and the text is lost.
  /// </summary>
  public static string GetLastError() {
    string ret = soldevik_aflPINVOKE.peak_afl_Library_GetLastError();
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static peak.afl.library.Version_t Version() {
    // The Version_t wrapper is created as the owner of the returned pointer.
    peak.afl.library.Version_t ret = new peak.afl.library.Version_t(soldevik_aflPINVOKE.peak_afl_Library_Version(), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Library() : this(soldevik_aflPINVOKE.new_peak_afl_Library(), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
