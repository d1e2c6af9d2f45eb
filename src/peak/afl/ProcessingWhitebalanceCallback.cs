/*
 * Wraps a native white-balance processing callback object whose callbacks a managed subclass can
 * receive. Construction creates the owned native object for a Controller, throws any pending
 * native exception, and only then connects the director. The delegate is created only when
 * reflection finds an override of callback. That delegate turns each incoming data pointer into a
 * peak_afl_process_data_whitebalance wrapper before calling the virtual method.
 */
using System;
using System.Runtime.InteropServices;

namespace peak.afl {
public class ProcessingWhitebalanceCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateProcessingWhitebalanceCallback_0 swigDelegate0;

  internal ProcessingWhitebalanceCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProcessingWhitebalanceCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ProcessingWhitebalanceCallback obj) {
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

  ~ProcessingWhitebalanceCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Idempotent under the lock. Ownership is cleared before the native delete, so a second call or
  /// the finalizer never deletes again. The handle is zeroed whether or not the object was owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ProcessingWhitebalanceCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ProcessingWhitebalanceCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ProcessingWhitebalanceCallback(Controller.getCPtr(controller)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Picks the native entry point by whether the runtime type overrides callback: the explicit
  /// variant when an override exists, the plain one otherwise. Any exception recorded during the
  /// native call is then rethrown here.
  /// </summary>
  public virtual void callback(peak_afl_process_data_whitebalance data) {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ProcessingWhitebalanceCallback_callbackSwigExplicitProcessingWhitebalanceCallback(swigCPtr, peak_afl_process_data_whitebalance.getCPtr(data)); else soldevik_aflPINVOKE.peak_afl_ProcessingWhitebalanceCallback_callback(swigCPtr, peak_afl_process_data_whitebalance.getCPtr(data));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    // Without an override, the delegate field stays null and null is passed. Storing the delegate
    // in a field keeps it reachable for as long as this wrapper is.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProcessingWhitebalanceCallback_0(SwigDirectorMethodcallback);
    soldevik_aflPINVOKE.peak_afl_ProcessingWhitebalanceCallback_director_connect(swigCPtr, swigDelegate0);
  }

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
      if(mi.DeclaringType.IsSubclassOf(typeof(ProcessingWhitebalanceCallback)) == false)
        continue;
      if(mi.DeclaringType == mi.GetBaseDefinition().DeclaringType)
        continue;
      return true;
    }
    return false;
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(peak_afl_process_data_whitebalance) };
  public delegate void SwigDelegateProcessingWhitebalanceCallback_0(IntPtr data);

  private void SwigDirectorMethodcallback(IntPtr data) {
    // A zero pointer becomes null. Otherwise the data is wrapped with ownership false, so this
    // wrapper is not set to delete the native data.
    callback((data == IntPtr.Zero) ? null : new peak_afl_process_data_whitebalance(data, false));
  }

}

}
