/*
 * Puts a managed wrapper around a native combined-gain-finished callback object so a C# subclass
 * can supply callback for native code to invoke. Construction creates the native object from a
 * Controller's pointer, checks for a pending native exception, then connects the director. The
 * director gets a delegate only if reflection finds an override of callback. The pointer and
 * ownership flag are shared by Dispose, the finalizer and swigRelease, and each of them clears
 * ownership before the handle is zeroed or handed on.
 */
namespace peak.afl {

using System;
using System.Runtime.InteropServices;
 
public class ComponentCombinedGainFinishedCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set while this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ComponentCombinedGainFinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentCombinedGainFinishedCallback obj) {
    // A null argument yields a zero handle, not an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentCombinedGainFinishedCallback obj) {
    // Releasing from a non-owner throws. Otherwise ownership is dropped first, so the Dispose call
    // below forgets the pointer without deleting the object the caller receives.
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

  ~ComponentCombinedGainFinishedCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The handle is zero after the first pass, so any later Dispose or finalizer run does nothing.
    // The lock serializes these calls.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ComponentCombinedGainFinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentCombinedGainFinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ComponentCombinedGainFinishedCallback(Controller.getCPtr(controller)), true) {
    // The pending-exception check runs before SwigDirectorConnect, so a failed native construction
    // never registers a delegate.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // An override routes through the explicit native entry point. This keeps base.callback()
    // called from the override from re-entering the override.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ComponentCombinedGainFinishedCallback_callbackSwigExplicitComponentCombinedGainFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_ComponentCombinedGainFinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateComponentCombinedGainFinishedCallback_0(SwigDirectorMethodcallback);
    // With no override, swigDelegate0 is still null when it is passed here.
    soldevik_aflPINVOKE.peak_afl_ComponentCombinedGainFinishedCallback_director_connect(swigCPtr, swigDelegate0);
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
      // Worked case: for a subclass S with "public override void callback()", DeclaringType is S,
      // which is a subclass of this type, and GetBaseDefinition().DeclaringType is this type, so
      // the result is true. For a plain instance the declaring type is this type itself, so the
      // result is false.
      if (parametersMatch && method.IsVirtual && method.DeclaringType.IsSubclassOf(typeof(ComponentCombinedGainFinishedCallback)) && method.DeclaringType != method.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateComponentCombinedGainFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Stored so that the delegate given to native code is not garbage-collected while it is
  /// registered.
  /// </summary>
  private SwigDelegateComponentCombinedGainFinishedCallback_0 swigDelegate0;
}

}
