/*
 * Lets managed code receive a native brightness-processing callback tied to a Controller. The
 * native side passes a raw pointer to the data. The registered delegate wraps it in a non-owning
 * peak_afl_process_data_brightness and hands that to the virtual callback, which a subclass
 * overrides. Construction creates the native object and then connects the delegate only if such an
 * override exists, and direct calls pick a native entry by the same test.
 */
namespace peak.afl {

 using System;
 using System.Runtime.InteropServices;

public class ProcessingBrightnessCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Stored so the delegate given to native code is not collected while this wrapper lives; null
  /// without an override.
  /// </summary>
  private SwigDelegateProcessingBrightnessCallback_0 swigDelegate0;

  internal ProcessingBrightnessCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProcessingBrightnessCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ProcessingBrightnessCallback obj) {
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

  ~ProcessingBrightnessCallback() {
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
          soldevik_aflPINVOKE.delete_peak_afl_ProcessingBrightnessCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ProcessingBrightnessCallback(Controller controller) : this(soldevik_aflPINVOKE.new_peak_afl_ProcessingBrightnessCallback(Controller.getCPtr(controller)), true) {
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    // Must follow construction, since the connect call passes the new native pointer.
    SwigDirectorConnect();
  }

  public virtual void callback(peak_afl_process_data_brightness data) {
    // getCPtr turns a null data argument into a zero handle. The SwigExplicit entry is taken only
    // when a subclass overrides.
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0)) soldevik_aflPINVOKE.peak_afl_ProcessingBrightnessCallback_callbackSwigExplicitProcessingBrightnessCallback(swigCPtr, peak_afl_process_data_brightness.getCPtr(data)); else soldevik_aflPINVOKE.peak_afl_ProcessingBrightnessCallback_callback(swigCPtr, peak_afl_process_data_brightness.getCPtr(data));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("callback", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProcessingBrightnessCallback_0(SwigDirectorMethodcallback);
    // Registers the delegate, or null when no override was found.
    soldevik_aflPINVOKE.peak_afl_ProcessingBrightnessCallback_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Returns true only when callback is overridden with one parameter of the managed data type. The
  /// method must be declared in a subclass and differ from its base definition, so the base class
  /// itself and "new virtual" methods give false.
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

      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ProcessingBrightnessCallback)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }

    return false;
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the wrapper is created with ownership false, so
  /// disposing or finalizing it never deletes the native data.
  /// </summary>
  private void SwigDirectorMethodcallback(IntPtr data) {
    callback((data == IntPtr.Zero) ? null : new peak_afl_process_data_brightness(data, false));
  }

  /// <summary>
  /// The delegate carries the raw IntPtr because that is what native code supplies; wrapping
  /// happens in the managed target.
  /// </summary>
  public delegate void SwigDelegateProcessingBrightnessCallback_0(IntPtr data);

  /// <summary>
  /// Lists the managed wrapper type rather than IntPtr, because the test checks the override's
  /// declared signature, not the delegate's.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(peak_afl_process_data_brightness) };
}

}
