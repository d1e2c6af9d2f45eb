/*
 * Lets managed code take part in a native callback that carries two integers and is tied to a
 * Controller. Construction creates the native object, then connects it. When the runtime type
 * overrides callback(int, int), a delegate to the override is stored and registered, so native
 * invocations are forwarded into managed code. A direct call to callback() chooses between two
 * native entries by the same override test.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class ProcessDataCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The field keeps the registered delegate alive alongside the wrapper; it is null when no
  /// subclass overrides callback.
  /// </summary>
  private SwigDelegateProcessDataCallback_0 swigDelegate0;

  internal ProcessDataCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProcessDataCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ProcessDataCallback obj) {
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

  ~ProcessDataCallback() {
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
          soldevik_aflPINVOKE.delete_peak_afl_ProcessDataCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ProcessDataCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ProcessDataCallback(Controller.getCPtr(controller)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    // Connecting needs the native pointer that the chained constructor has just stored.
    SwigDirectorConnect();
  }

  public virtual void callback(int arg0, int arg1) {
    // If a subclass overrides, the SwigExplicit entry is used, otherwise the plain one. Both
    // receive the two ints unchanged.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ProcessDataCallback_callbackSwigExplicitProcessDataCallback(swigCPtr, arg0, arg1); else soldevik_aflPINVOKE.peak_afl_ProcessDataCallback_callback(swigCPtr, arg0, arg1);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProcessDataCallback_0(SwigDirectorMethodcallback);
    // A null delegate is registered when there is no override.
    soldevik_aflPINVOKE.peak_afl_ProcessDataCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Scans every instance method of the runtime type. Overloads are skipped: a subclass method
  /// callback(int) fails the count check against two parameters. The method matches only if it is
  /// virtual, declared in a subclass, and not its own base definition, so a "new virtual" method
  /// with the same signature does not count.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null)
        continue;

      if (methodInfo.Name != methodName)
        continue;

      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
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

      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ProcessDataCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }

    return false;
  }

  /// <summary>
  /// Target of the registered delegate. It forwards both ints to the virtual callback, which
  /// dispatches to the subclass override.
  /// </summary>
  private void SwigDirectorMethodcallback(int arg0, int arg1) {
    callback(arg0, arg1);
  }

  public delegate void SwigDelegateProcessDataCallback_0(int arg0, int arg1);

  /// <summary>
  /// The override test compares against exactly two Int32 parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(int), typeof(int) };
}

}
