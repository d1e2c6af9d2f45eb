/*
 * Wraps a native analog-gain-finished callback object in a managed handle and lets a C# subclass
 * override callback so that native code can call back into it. The constructor creates the native
 * object for a Controller, checks for a pending native error, and then connects the director. It
 * registers a managed delegate only when reflection finds an override. swigCPtr and swigCMemOwn
 * together decide whether Dispose, the finalizer or swigRelease deletes the native object, and
 * each of these paths zeroes or disowns the handle so the object is deleted at most once.
 */
namespace peak.afl {

using System;
using System.Runtime.InteropServices;
 
public class ComponentAnalogGainFinishedCallback : IDisposable {
  /// <summary>
  /// Native pointer. It is zeroed after disposal, which turns later Dispose calls into no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal ComponentAnalogGainFinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentAnalogGainFinishedCallback obj) {
    // A null wrapper becomes a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentAnalogGainFinishedCallback obj) {
    if (obj != null) {
      // Only an owning wrapper may give its pointer away. Ownership is cleared before Dispose so
      // that Dispose only zeroes the handle and leaves the native object alive for the new owner.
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

  ~ComponentAnalogGainFinishedCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make repeated Dispose calls, including the finalizer's,
    // delete the native object at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ComponentAnalogGainFinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentAnalogGainFinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ComponentAnalogGainFinishedCallback(Controller.getCPtr(controller)), true) {
    // A native error raised by the constructor is rethrown here, before the director is connected.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // When a subclass overrides callback, the explicit native entry point is used, so
    // base.callback() inside the override does not dispatch back into the override.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ComponentAnalogGainFinishedCallback_callbackSwigExplicitComponentAnalogGainFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_ComponentAnalogGainFinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateComponentAnalogGainFinishedCallback_0(SwigDirectorMethodcallback);
    soldevik_aflPINVOKE.peak_afl_ComponentAnalogGainFinishedCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo method in methods) {
      if (method.DeclaringType == null || method.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = method.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      // Example: class C overrides callback. C.callback is virtual, declared in a subclass, and
      // its base definition is declared here, so the method returns true. A plain instance fails
      // IsSubclassOf, and a "new virtual" method is its own base definition, so both return false.
      if (parametersMatch && method.IsVirtual && method.DeclaringType.IsSubclassOf(typeof(ComponentAnalogGainFinishedCallback)) && method.DeclaringType != method.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateComponentAnalogGainFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Keeping the delegate in a field keeps it reachable, so it is not collected while native code
  /// still holds it.
  /// </summary>
  private SwigDelegateComponentAnalogGainFinishedCallback_0 swigDelegate0;
}

}
