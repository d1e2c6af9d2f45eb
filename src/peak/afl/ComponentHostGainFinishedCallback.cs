/*
 * Wraps a native host-gain-finished callback object so a C# subclass can override callback and be
 * called from native code. The constructor creates the native object for a Controller, checks for
 * a pending native exception, and then connects the director. It registers a delegate only if
 * reflection finds an override. swigCPtr and swigCMemOwn are shared by Dispose, the finalizer and
 * swigRelease, and each clears ownership before the pointer is zeroed or handed over, so the
 * native object is deleted at most once.
 */
namespace peak.afl {

using System;
using System.Runtime.InteropServices;
 
public class ComponentHostGainFinishedCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ComponentHostGainFinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentHostGainFinishedCallback obj) {
    // Null becomes a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentHostGainFinishedCallback obj) {
    // Throws unless this wrapper owns the object. Ownership is cleared before Dispose so the
    // returned pointer is not deleted along the way.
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

  ~ComponentHostGainFinishedCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock plus the zero-handle test make repeated or finalizer-driven disposal delete nothing
    // further after the first pass.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ComponentHostGainFinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentHostGainFinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ComponentHostGainFinishedCallback(Controller.getCPtr(controller)), true) {
    // Runs before SwigDirectorConnect, so a failed native constructor leaves no delegate
    // registered.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // An override uses the explicit native entry point, so base.callback() from the override does
    // not call back into the override.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ComponentHostGainFinishedCallback_callbackSwigExplicitComponentHostGainFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_ComponentHostGainFinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateComponentHostGainFinishedCallback_0(SwigDirectorMethodcallback);
    // swigDelegate0 is null here when no override was detected.
    soldevik_aflPINVOKE.peak_afl_ComponentHostGainFinishedCallback_director_connect(swigCPtr, swigDelegate0);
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
      // Worked case: F overrides the parameterless virtual callback. F is a subclass of this type,
      // and the base definition is declared here rather than in F, so the result is true. A "new
      // virtual" method would be its own base definition and would return false.
      if (parametersMatch && method.IsVirtual && method.DeclaringType.IsSubclassOf(typeof(ComponentHostGainFinishedCallback)) && method.DeclaringType != method.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateComponentHostGainFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Keeps the registered delegate alive while native code may still invoke it.
  /// </summary>
  private SwigDelegateComponentHostGainFinishedCallback_0 swigDelegate0;
}

}
