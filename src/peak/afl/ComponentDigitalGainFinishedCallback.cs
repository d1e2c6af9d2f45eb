/*
 * Exposes a native digital-gain-finished callback object to C#, letting a subclass override
 * callback and be invoked from native code. The constructor builds the native object for a
 * Controller and rethrows any pending native error before connecting the director. A delegate is
 * registered only if reflection finds an override. Ownership lives in swigCMemOwn next to the
 * pointer. Dispose, the finalizer and swigRelease all consult it, and each path clears the flag so
 * the native object is deleted no more than once.
 */
namespace peak.afl {

using System;
using System.Runtime.InteropServices;
 
public class ComponentDigitalGainFinishedCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ComponentDigitalGainFinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentDigitalGainFinishedCallback obj) {
    // A null object maps to a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentDigitalGainFinishedCallback obj) {
    // A wrapper that does not own its object cannot release it, so this throws. Clearing
    // swigCMemOwn before Dispose means Dispose only zeroes the handle, and the returned pointer
    // stays valid for the caller.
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

  ~ComponentDigitalGainFinishedCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The zero-handle test under the lock makes a second Dispose, or the finalizer after an
    // explicit Dispose, a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ComponentDigitalGainFinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentDigitalGainFinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ComponentDigitalGainFinishedCallback(Controller.getCPtr(controller)), true) {
    // Any native construction error surfaces here, before delegate registration.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // If a subclass overrides callback, the explicit native implementation is called. Otherwise
    // base.callback() from the override would loop back into it.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ComponentDigitalGainFinishedCallback_callbackSwigExplicitComponentDigitalGainFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_ComponentDigitalGainFinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateComponentDigitalGainFinishedCallback_0(SwigDirectorMethodcallback);
    // swigDelegate0 is null here unless SwigDerivedClassHasMethod found an override.
    soldevik_aflPINVOKE.peak_afl_ComponentDigitalGainFinishedCallback_director_connect(swigCPtr, swigDelegate0);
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
      // Example: D overrides callback. D.callback has no parameters, matching the empty
      // swigMethodTypes0, it is virtual, and D is a subclass of this type. Its base definition
      // lives in this type, not D, so the result is true.
      if (parametersMatch && method.IsVirtual && method.DeclaringType.IsSubclassOf(typeof(ComponentDigitalGainFinishedCallback)) && method.DeclaringType != method.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateComponentDigitalGainFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// The field keeps the delegate passed to native code alive for as long as this wrapper lives.
  /// </summary>
  private SwigDelegateComponentDigitalGainFinishedCallback_0 swigDelegate0;
}

}
