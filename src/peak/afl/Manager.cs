/*
 * Drives native processing through a Manager built from a peak.core NodeMap. Controllers are
 * created, looked up, added, removed or destroyed on it, and Process hands it a peak.ipl Image.
 * Every method passes the Manager's handle and the handles of its arguments to the interop class,
 * then rethrows any pending native exception. Returned controllers and lists are wrapped as owners
 * of their pointers, and the Manager-taking constructor takes the native object away from its
 * argument.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class Manager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Manager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Manager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Manager obj) {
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

  ~Manager() {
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
          soldevik_aflPINVOKE.delete_peak_afl_Manager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null node map is sent as a zero handle, because getCPtr maps null to IntPtr.Zero.
  /// </summary>
  public Manager(peak.core.NodeMap node_map) : this(soldevik_aflPINVOKE.new_peak_afl_Manager__SWIG_0(peak.core.NodeMap.getCPtr(node_map)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// swigRelease throws ApplicationException unless arg0 owns its native object. Afterwards arg0
  /// holds a zero handle, so later calls on it pass a null pointer.
  /// </summary>
  public Manager(Manager arg0) : this(soldevik_aflPINVOKE.new_peak_afl_Manager__SWIG_1(Manager.swigRelease(arg0)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null controller is passed as a zero handle by getCPtr; nothing here checks for it.
  /// </summary>
  public void AddController(Controller controller) {
    soldevik_aflPINVOKE.peak_afl_Manager_AddController(swigCPtr, Controller.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveController(Controller controller) {
    soldevik_aflPINVOKE.peak_afl_Manager_RemoveController(swigCPtr, Controller.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The image is passed only by handle; a null image becomes IntPtr.Zero.
  /// </summary>
  public void Process(peak.ipl.Image image) {
    soldevik_aflPINVOKE.peak_afl_Manager_Process(swigCPtr, peak.ipl.Image.getCPtr(image));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public Controller CreateController(peak_afl_controllerType type) {
    // The enum is cast to int for the native call. A zero result gives null; otherwise the wrapper
    // is marked as owning the pointer.
    IntPtr cPtr = soldevik_aflPINVOKE.peak_afl_Manager_CreateController(swigCPtr, (int)type);
    Controller ret = (cPtr == IntPtr.Zero) ? null : new Controller(cPtr, true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DestroyAllController() {
    soldevik_aflPINVOKE.peak_afl_Manager_DestroyAllController(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DestroyController(Controller controller) {
    soldevik_aflPINVOKE.peak_afl_Manager_DestroyController(swigCPtr, Controller.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGainIPL(peak.ipl.Gain gain) {
    soldevik_aflPINVOKE.peak_afl_Manager_SetGainIPL(swigCPtr, peak.ipl.Gain.getCPtr(gain));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The matrix is passed only as an opaque SWIGTYPE_p_std__arrayT_float_9_t handle; its contents
  /// are not read or checked here.
  /// </summary>
  public void SetCCM(SWIGTYPE_p_std__arrayT_float_9_t ccm) {
    soldevik_aflPINVOKE.peak_afl_Manager_SetCCM(swigCPtr, SWIGTYPE_p_std__arrayT_float_9_t.getCPtr(ccm));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Status() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Manager_Status(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.ControllerList ControllerList() {
    // The returned list wrapper is created with ownership true, so its own disposal governs the
    // returned pointer.
    std.ControllerList ret = new std.ControllerList(soldevik_aflPINVOKE.peak_afl_Manager_ControllerList(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ControllerCount() {
    uint ret = soldevik_aflPINVOKE.peak_afl_Manager_ControllerCount(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Controller GetController(peak_afl_controllerType type) {
    IntPtr cPtr = soldevik_aflPINVOKE.peak_afl_Manager_GetController(swigCPtr, (int)type);
    // Wrapped with ownership true, the same as CreateController. A zero pointer, such as when no
    // controller of that type is returned, gives null.
    Controller ret = (cPtr == IntPtr.Zero) ? null : new Controller(cPtr, true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int, and the native answer is returned unchanged.
  /// </summary>
  public bool IsControllerSupported(peak_afl_controllerType type) {
    bool ret = soldevik_aflPINVOKE.peak_afl_Manager_IsControllerSupported(swigCPtr, (int)type);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
