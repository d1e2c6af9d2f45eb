/*
 * Provides a managed handle to a native gain-finished callback object through which a C# subclass
 * can override callback for native code to call. The constructor creates the native object from a
 * Controller, rethrows any pending native error, then connects the director. The director gets a
 * delegate only if reflection finds an override. The pointer and swigCMemOwn are shared by
 * Dispose, the finalizer and swigRelease, and each path ensures the native object is deleted at
 * most once.
 */
namespace peak.afl {

using System;
using System.Runtime.InteropServices;
 
public class ComponentGainFinishedCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper owns, and must delete, the native object.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ComponentGainFinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentGainFinishedCallback obj) {
    // A null wrapper becomes a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentGainFinishedCallback obj) {
    // A non-owner cannot release and throws. An owner drops ownership before Dispose, so Dispose
    // only zeroes the handle and the caller receives a live pointer.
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

  ~ComponentGainFinishedCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Because the handle is zeroed inside the lock, any later Dispose or finalizer call skips the
    // delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ComponentGainFinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentGainFinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ComponentGainFinishedCallback(Controller.getCPtr(controller)), true) {
    // A native construction error is rethrown before the director is connected.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // When callback is overridden, the explicit native entry point runs, so base.callback() within
    // the override is not routed back into it.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ComponentGainFinishedCallback_callbackSwigExplicitComponentGainFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_ComponentGainFinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateComponentGainFinishedCallback_0(SwigDirectorMethodcallback);
    // The delegate passed here stays null unless an override was found.
    soldevik_aflPINVOKE.peak_afl_ComponentGainFinishedCallback_director_connect(swigCPtr, swigDelegate0);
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
      // Example: E overrides callback. The method is virtual, takes no parameters, and is declared
      // in subclass E, while its base definition belongs to this type, so the result is true. For
      // an instance of this type itself the result is false.
      if (parametersMatch && method.IsVirtual && method.DeclaringType.IsSubclassOf(typeof(ComponentGainFinishedCallback)) && method.DeclaringType != method.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateComponentGainFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Held as a field so the delegate given to native code stays reachable.
  /// </summary>
  private SwigDelegateComponentGainFinishedCallback_0 swigDelegate0;
}

}
