/*
 * Wraps a native focus-processing callback object so managed code can receive its callbacks by
 * subclassing. The public constructor creates the native object bound to a Controller.
 * SwigDirectorConnect then uses reflection to check whether the runtime type overrides callback.
 * If it does, the native side gets a delegate to SwigDirectorMethodcallback, which wraps the raw
 * data pointer and calls the virtual callback. Every member shares swigCPtr and swigCMemOwn: the
 * pointer is zeroed on disposal, and the native object is deleted only while the wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl {
public class ProcessingFocusCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateProcessingFocusCallback_0 swigDelegate0;

  internal ProcessingFocusCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle. A HandleRef also keeps the wrapper reachable until the
  /// native call that receives it returns.
  /// </summary>
  internal static HandleRef getCPtr(ProcessingFocusCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership. It throws when the wrapper does not own its native object. Otherwise it
  /// clears the flag before Dispose, so Dispose only zeroes the handle, and returns the old handle
  /// for the caller to own.
  /// </summary>
  internal static HandleRef swigRelease(ProcessingFocusCallback obj) {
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

  ~ProcessingFocusCallback() {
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
          soldevik_aflPINVOKE.delete_peak_afl_ProcessingFocusCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ProcessingFocusCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ProcessingFocusCallback(Controller.getCPtr(controller)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback(peak_afl_process_data_focus data) {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ProcessingFocusCallback_callbackSwigExplicitProcessingFocusCallback(swigCPtr, peak_afl_process_data_focus.getCPtr(data)); else soldevik_aflPINVOKE.peak_afl_ProcessingFocusCallback_callback(swigCPtr, peak_afl_process_data_focus.getCPtr(data));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProcessingFocusCallback_0(SwigDirectorMethodcallback);
    soldevik_aflPINVOKE.peak_afl_ProcessingFocusCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// True only for a virtual method with this name and exact parameter types that is declared in a
  /// subclass and overrides an inherited method. A subclass overriding callback passes. A plain
  /// ProcessingFocusCallback fails the IsSubclassOf check, because a type is not its own subclass.
  /// A new virtual method fails the base-definition check, because it is its own base definition.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    var methodInfo = this.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
    foreach (var mi in methodInfo) {
      if(mi.DeclaringType == null)
        continue;
      if(mi.Name != methodName)
        continue;
      var parameters = mi.GetParameters();
      if(parameters.Length != methodTypes.Length)
        continue;
      bool sameParameters = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          sameParameters = false;
          break;
        }
      }
      if(!sameParameters)
        continue;
      if(mi.IsVirtual == false)
        continue;
      if(mi.DeclaringType.IsSubclassOf(typeof(ProcessingFocusCallback)) == false)
        continue;
      if(mi.DeclaringType == mi.GetBaseDefinition().DeclaringType)
        continue;
      return true;
    }
    return false;
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(peak_afl_process_data_focus) };
  public delegate void SwigDelegateProcessingFocusCallback_0(IntPtr data);

  private void SwigDirectorMethodcallback(IntPtr data) {
    callback((data == IntPtr.Zero) ? null : new peak_afl_process_data_focus(data, false));
  }

}

}
