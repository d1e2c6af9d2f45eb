/*
 * Lets managed code take part in a native no-argument callback tied to a Controller. The
 * constructor creates the native object for the given controller and then connects it. If the
 * runtime type overrides callback(), a delegate to that override is registered, so native
 * invocations reach it. Calling callback() directly picks a native entry by the same override
 * test, and ownership and disposal follow the shared wrapper pattern.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class FinishedCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept in a field so the delegate handed to native code stays reachable for as long as this
  /// wrapper; it stays null when no subclass override exists.
  /// </summary>
  private SwigDelegateFinishedCallback_0 swigDelegate0;

  internal FinishedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FinishedCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(FinishedCallback obj) {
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

  ~FinishedCallback() {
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
          soldevik_aflPINVOKE.delete_peak_afl_FinishedCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FinishedCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_FinishedCallback(Controller.getCPtr(controller)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    // Has to run after the native object exists, because it passes swigCPtr to the connect call.
    SwigDirectorConnect();
  }

  public virtual void callback() {
    // When a subclass overrides, the entry whose name contains SwigExplicit is called instead of
    // the plain one. The reflection test is repeated on every call.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_FinishedCallback_callbackSwigExplicitFinishedCallback(swigCPtr); else soldevik_aflPINVOKE.peak_afl_FinishedCallback_callback(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFinishedCallback_0(SwigDirectorMethodcallback);
    // With no override, swigDelegate0 is null and that null is what gets registered.
    soldevik_aflPINVOKE.peak_afl_FinishedCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Returns true only for a real override. A plain FinishedCallback is not a subclass of itself,
  /// so false. A subclass X overriding callback() declares it in X while its base definition is in
  /// FinishedCallback, so true. A "new virtual callback()" in X is its own base definition, so
  /// false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null)
        continue;

      if (methodInfo.Name != methodName)
        continue;

      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      // A name match alone is not enough: the parameter count and exact types must equal
      // swigMethodTypes0, which is empty here.
      if (parameters.Length != methodTypes.Length)
        continue;

      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }

      if (!parametersMatch)
        continue;

      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(FinishedCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }

    return false;
  }

  private void SwigDirectorMethodcallback() {
    callback();
  }

  public delegate void SwigDelegateFinishedCallback_0();

  private static Type[] swigMethodTypes0 = new Type[]{  };
}

}
