/*
 * Wraps a native exposure-finished callback object so that a C# subclass can override callback and
 * receive calls from native code. The Controller-based constructor creates the native object,
 * checks for a pending native exception, and then connects the director. The director gets a
 * delegate only when reflection detects an override. Dispose, the finalizer and swigRelease share
 * the pointer and the ownership flag, and each clears ownership before the handle is zeroed or
 * handed over.
 */
namespace peak.afl {

using System;
using System.Runtime.InteropServices;
 
public class ComponentExposureFinishedCallback : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper deletes the native object when it is disposed.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ComponentExposureFinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentExposureFinishedCallback obj) {
    // Null is turned into a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentExposureFinishedCallback obj) {
    // Releasing requires ownership, so a non-owner throws. Ownership is cleared before Dispose so
    // that the returned pointer is not deleted.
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

  ~ComponentExposureFinishedCallback() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // After the first successful pass the handle is zero, so repeated Dispose calls and the
    // finalizer do nothing. The lock serializes them.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          soldevik_aflPINVOKE.delete_peak_afl_ComponentExposureFinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentExposureFinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ComponentExposureFinishedCallback(Controller.getCPtr(controller)), true) {
    // This check must precede SwigDirectorConnect, so a failed native constructor does not connect
    // a delegate.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // With an override, the explicit native entry point is called, so base.callback() inside that
    // override does not recurse into it.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ComponentExposureFinishedCallback_callbackSwigExplicitComponentExposureFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_ComponentExposureFinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateComponentExposureFinishedCallback_0(SwigDirectorMethodcallback);
    // When no override exists, null is passed in place of a delegate.
    soldevik_aflPINVOKE.peak_afl_ComponentExposureFinishedCallback_director_connect(swigCPtr, swigDelegate0);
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
      // Only a virtual, parameterless callback that is declared in a subclass and overrides this
      // type's definition counts. A "new" non-virtual method fails IsVirtual. This type's own
      // callback fails IsSubclassOf.
      if (parametersMatch && method.IsVirtual && method.DeclaringType.IsSubclassOf(typeof(ComponentExposureFinishedCallback)) && method.DeclaringType != method.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateComponentExposureFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Keeps the delegate referenced, so native code never calls into a collected delegate.
  /// </summary>
  private SwigDelegateComponentExposureFinishedCallback_0 swigDelegate0;
}

}
