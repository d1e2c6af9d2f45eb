/*
 * Wraps one native auto-feature controller in a managed object that holds a handle to the native
 * object and a flag saying whether this wrapper must delete it. Create is the entry point: it asks
 * the native side for a controller of a given type and wraps the returned pointer with ownership.
 * Every other public method forwards its arguments through soldevik_aflPINVOKE, turning enums into
 * int and wrapper objects into handles. After each native call it checks the shared
 * pending-exception slot and rethrows any error the call left there. Dispose, or the finalizer as
 * a fallback, deletes the native object at most once and zeroes the handle, so any later call
 * passes a zero handle to the native side.
 */
namespace peak.afl {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable so the native object can be released at a known point; the finalizer only
/// does the release for instances that were never disposed.
/// </summary>
public class Controller : global::System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper; HandleRef keeps the wrapper reachable until each
  /// native call returns, so the finalizer cannot delete the object in the middle of a call. It is
  /// set to a zero handle once the object is released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object; Dispose clears it
  /// before deleting, which caps deletion at one call.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Internal, so only code in this assembly can wrap a raw pointer; with cMemoryOwn false the
  /// wrapper only refers to the native object and never deletes it, even on Dispose.
  /// </summary>
  internal Controller(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets marshalling code pass a Controller or null to native calls; a null argument becomes a
  /// zero handle instead of raising NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Controller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it goes
  /// through the same locked release path as Dispose.
  /// </summary>
  ~Controller() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after the release keeps the finalizer from visiting this object
  /// again; a second Dispose call is harmless because it finds a zero handle and does nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on this instance: if the handle is non-zero, delete the native object only when
  /// owned, then zero the handle either way. Example: a wrapper built with cMemoryOwn false just
  /// drops its handle; an owning one calls delete once, and any later call sees IntPtr.Zero and
  /// returns at once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Cleared before the delete call, so even if the delete throws, a repeat Dispose skips
          // deletion and only zeroes the handle.
          swigCMemOwnBase = false;
          soldevik_aflPINVOKE.delete_peak_afl_Controller(swigCPtr);
        }
        // A zero handle marks the wrapper as released; methods called after this point pass
        // IntPtr.Zero to the native functions.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns null rather than throwing when the native factory gives back a zero pointer; otherwise
  /// the new wrapper owns its native object, and the caller should dispose it.
  /// </summary>
  public static Controller Create(peak_afl_controllerType type) {
    global::System.IntPtr cPtr = soldevik_aflPINVOKE.peak_afl_Controller_Create((int)type);
    Controller ret = (cPtr == global::System.IntPtr.Zero) ? null : new Controller(cPtr, true);
    // Checked only after wrapping: if the native call left an exception pending, the new wrapper
    // is dropped and the exception thrown, and because that wrapper owns the pointer its finalizer
    // later deletes the native object.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every query and setter below follows this pattern: call the native function, then rethrow any
  /// pending native error before returning. The setters do not consult these Is*Supported checks,
  /// so a refusal from the native side can only surface through the pending exception.
  /// </summary>
  public bool IsSkipFramesSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsSkipFramesSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uint shuts out negative counts at compile time; whether a count lies inside GetSkipFramesRange
  /// is not checked on this side.
  /// </summary>
  public void SetSkipFrames(uint count) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetSkipFrames(swigCPtr, count);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSkipFrames() {
    uint ret = soldevik_aflPINVOKE.peak_afl_Controller_GetSkipFrames(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntRange GetSkipFramesRange() {
    // The IntRange is built with true as its second argument, the same flag Controller uses to
    // mark a native object its wrapper must delete.
    IntRange ret = new IntRange(soldevik_aflPINVOKE.peak_afl_Controller_GetSkipFramesRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsROISupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsROISupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetROI(peak_afl_rectangle rect) {
    // The rectangle crosses the boundary as the handle from peak_afl_rectangle.getCPtr, the same
    // scheme Controller.getCPtr uses for controllers.
    soldevik_aflPINVOKE.peak_afl_Controller_SetROI(swigCPtr, peak_afl_rectangle.getCPtr(rect));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_rectangle GetROI() {
    // Built with true like the range results, so this returned wrapper, not the controller,
    // answers for the native rectangle it refers to.
    peak_afl_rectangle ret = new peak_afl_rectangle(soldevik_aflPINVOKE.peak_afl_Controller_GetROI(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsROIPresetSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsROIPresetSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetROIPreset(peak_afl_roi_preset preset) {
    // The enum is cast to int to match the native signature; C# does not check that an enum value
    // is a named member, so any value of the type reaches the native side unchanged.
    soldevik_aflPINVOKE.peak_afl_Controller_SetROIPreset(swigCPtr, (int)preset);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsModeSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsModeSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMode(peak_afl_controller_automode mode) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetMode(swigCPtr, (int)mode);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_controller_automode GetMode() {
    // The native int is cast back to peak_afl_controller_automode without validation, so an
    // unknown native value shows up as an unnamed enum value rather than an error.
    peak_afl_controller_automode ret = (peak_afl_controller_automode)soldevik_aflPINVOKE.peak_afl_Controller_GetMode(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBrightnessAlgorithmSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsBrightnessAlgorithmSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBrightnessAlgorithm(peak_afl_controller_brightness_algorithm algorithm) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetBrightnessAlgorithm(swigCPtr, (int)algorithm);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_controller_brightness_algorithm GetBrightnessAlgorithm() {
    // Same unchecked cast back as GetMode, here into peak_afl_controller_brightness_algorithm.
    peak_afl_controller_brightness_algorithm ret = (peak_afl_controller_brightness_algorithm)soldevik_aflPINVOKE.peak_afl_Controller_GetBrightnessAlgorithm(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_controller_status Status() {
    // The status comes straight from the native call on each read; nothing on this side caches it,
    // so two reads can differ.
    peak_afl_controller_status ret = (peak_afl_controller_status)soldevik_aflPINVOKE.peak_afl_Controller_Status(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLastAutoAverage() {
    // A byte result, so the value is limited to 0 through 255; GetLastAutoAverages returns the
    // tuple form instead.
    byte ret = soldevik_aflPINVOKE.peak_afl_Controller_GetLastAutoAverage(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.AutoAveragesTuple GetLastAutoAverages() {
    // The tuple wrapper is built with true, like the other object results, and holds the native
    // tuple returned by this call.
    std.AutoAveragesTuple ret = new std.AutoAveragesTuple(soldevik_aflPINVOKE.peak_afl_Controller_GetLastAutoAverages(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAutoTargetSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsAutoTargetSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Target and tolerance are both uint with matching Get*Range queries; nothing here clamps a
  /// value to its range, so callers can read the range first.
  /// </summary>
  public void SetAutoTarget(uint target) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetAutoTarget(swigCPtr, target);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetAutoTarget() {
    uint ret = soldevik_aflPINVOKE.peak_afl_Controller_GetAutoTarget(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntRange GetAutoTargetRange() {
    IntRange ret = new IntRange(soldevik_aflPINVOKE.peak_afl_Controller_GetAutoTargetRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAutoToleranceSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsAutoToleranceSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as SetAutoTarget: a uint passed through unchanged, with its bounds available from
  /// GetAutoToleranceRange.
  /// </summary>
  public void SetAutoTolerance(uint tolerance) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetAutoTolerance(swigCPtr, tolerance);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetAutoTolerance() {
    uint ret = soldevik_aflPINVOKE.peak_afl_Controller_GetAutoTolerance(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntRange GetAutoToleranceRange() {
    IntRange ret = new IntRange(soldevik_aflPINVOKE.peak_afl_Controller_GetAutoToleranceRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAutoPercentileSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsAutoPercentileSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutoPercentile(double percentile) {
    // Unlike target and tolerance, the percentile is a double, and its bounds come back as a
    // DoubleRange.
    soldevik_aflPINVOKE.peak_afl_Controller_SetAutoPercentile(swigCPtr, percentile);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public double GetAutoPercentile() {
    double ret = soldevik_aflPINVOKE.peak_afl_Controller_GetAutoPercentile(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DoubleRange GetAutoPercentileRange() {
    DoubleRange ret = new DoubleRange(soldevik_aflPINVOKE.peak_afl_Controller_GetAutoPercentileRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_controllerType Type() {
    // Reads the type back from the native object and casts it to peak_afl_controllerType, the
    // reverse of the int cast that Create applies to its argument.
    peak_afl_controllerType ret = (peak_afl_controllerType)soldevik_aflPINVOKE.peak_afl_Controller_Type(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAlgorithmSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsAlgorithmSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlgorithm(peak_afl_controller_algorithm algorithm) {
    // Takes a peak_afl_controller_algorithm, a separate enum from the brightness and sharpness
    // algorithm enums set by the neighbouring methods.
    soldevik_aflPINVOKE.peak_afl_Controller_SetAlgorithm(swigCPtr, (int)algorithm);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_controller_algorithm GetAlgorithm() {
    peak_afl_controller_algorithm ret = (peak_afl_controller_algorithm)soldevik_aflPINVOKE.peak_afl_Controller_GetAlgorithm(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.ControllerAlgorithmList GetAlgorithmList() {
    // Returns the algorithm values as a std.ControllerAlgorithmList built with true; values taken
    // from it match the enum that SetAlgorithm expects.
    std.ControllerAlgorithmList ret = new std.ControllerAlgorithmList(soldevik_aflPINVOKE.peak_afl_Controller_GetAlgorithmList(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSharpnessAlgorithmSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsSharpnessAlgorithmSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSharpnessAlgorithm(peak_afl_controller_sharpness_algorithm algorithm) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetSharpnessAlgorithm(swigCPtr, (int)algorithm);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_controller_sharpness_algorithm GetSharpnessAlgorithm() {
    peak_afl_controller_sharpness_algorithm ret = (peak_afl_controller_sharpness_algorithm)soldevik_aflPINVOKE.peak_afl_Controller_GetSharpnessAlgorithm(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.ControllerSharpnessAlgorithmList GetSharpnessAlgorithmList() {
    // The sharpness counterpart of GetAlgorithmList, returning its own list type for
    // peak_afl_controller_sharpness_algorithm values.
    std.ControllerSharpnessAlgorithmList ret = new std.ControllerSharpnessAlgorithmList(soldevik_aflPINVOKE.peak_afl_Controller_GetSharpnessAlgorithmList(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsWeightedROISupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsWeightedROISupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWeightedROIs(std.WeightedRectangle list) {
    // Passes a whole std.WeightedRectangle collection by handle, while SetWeightedROI below passes
    // a single peak_afl_weighted_rectangle; both use their type's getCPtr.
    soldevik_aflPINVOKE.peak_afl_Controller_SetWeightedROIs(swigCPtr, std.WeightedRectangle.getCPtr(list));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWeightedROI(peak_afl_weighted_rectangle rect) {
    soldevik_aflPINVOKE.peak_afl_Controller_SetWeightedROI(swigCPtr, peak_afl_weighted_rectangle.getCPtr(rect));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_size GetWeightedROIMinSize() {
    // Returns the minimum region size as an owning peak_afl_size; neither weighted-ROI setter
    // compares rectangles against it on this side.
    peak_afl_size ret = new peak_afl_size(soldevik_aflPINVOKE.peak_afl_Controller_GetWeightedROIMinSize(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public std.WeightedRectangle GetWeightedROIs() {
    // Returns the current weighted regions in the same std.WeightedRectangle type that
    // SetWeightedROIs takes, so a read list can be sent back through that setter.
    std.WeightedRectangle ret = new std.WeightedRectangle(soldevik_aflPINVOKE.peak_afl_Controller_GetWeightedROIs(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLimitSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsLimitSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLimit(peak_afl_controller_limit limit) {
    // The limit object crosses as a handle from peak_afl_controller_limit.getCPtr; GetLimit and
    // GetDefaultLimit return the same type.
    soldevik_aflPINVOKE.peak_afl_Controller_SetLimit(swigCPtr, peak_afl_controller_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_controller_limit GetLimit() {
    peak_afl_controller_limit ret = new peak_afl_controller_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_controller_limit GetDefaultLimit() {
    // Returns a separate owning peak_afl_controller_limit, so passing it to SetLimit gives back
    // the default limit values.
    peak_afl_controller_limit ret = new peak_afl_controller_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetDefaultLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsHysteresisSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsHysteresisSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHysteresis(byte hysteresis) {
    // Hysteresis is a byte, and its default and range getters return byte and UCharRange, so
    // values above 255 cannot be expressed here.
    soldevik_aflPINVOKE.peak_afl_Controller_SetHysteresis(swigCPtr, hysteresis);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetHysteresis() {
    byte ret = soldevik_aflPINVOKE.peak_afl_Controller_GetHysteresis(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDefaultHysteresis() {
    byte ret = soldevik_aflPINVOKE.peak_afl_Controller_GetDefaultHysteresis(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UCharRange GetHysteresisRange() {
    UCharRange ret = new UCharRange(soldevik_aflPINVOKE.peak_afl_Controller_GetHysteresisRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBrightnessComponentModeSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsBrightnessComponentModeSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBrightnessComponentUnitSupported(peak_afl_controller_brightness_component component) {
    // Asks about one component, where the other support checks ask about the controller as a
    // whole; each BrightnessComponent* method below passes that component as an int next to the
    // handle.
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsBrightnessComponentUnitSupported(swigCPtr, (int)component);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void BrightnessComponentSetMode(peak_afl_controller_brightness_component component, peak_afl_controller_automode mode) {
    // Two enums cross as ints, component first and mode second, both cast without checking that
    // they are named members.
    soldevik_aflPINVOKE.peak_afl_Controller_BrightnessComponentSetMode(swigCPtr, (int)component, (int)mode);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_controller_automode BrightnessComponentGetMode(peak_afl_controller_brightness_component component) {
    peak_afl_controller_automode ret = (peak_afl_controller_automode)soldevik_aflPINVOKE.peak_afl_Controller_BrightnessComponentGetMode(swigCPtr, (int)component);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_controller_status BrightnessComponentStatus(peak_afl_controller_brightness_component component) {
    // Status for a single component, cast back to peak_afl_controller_status in the same unchecked
    // way as Status.
    peak_afl_controller_status ret = (peak_afl_controller_status)soldevik_aflPINVOKE.peak_afl_Controller_BrightnessComponentStatus(swigCPtr, (int)component);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsGainLimitSupported() {
    bool ret = soldevik_aflPINVOKE.peak_afl_Controller_IsGainLimitSupported(swigCPtr);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainLimit(peak_afl_double_limit limit) {
    // Every gain and exposure limit uses peak_afl_double_limit for the value, and each *Range
    // getter returns that same type rather than an IntRange or DoubleRange.
    soldevik_aflPINVOKE.peak_afl_Controller_SetGainLimit(swigCPtr, peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_double_limit GetGainLimit() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_double_limit GetGainLimitRange() {
    // The bounds for SetGainLimit come back as a peak_afl_double_limit built with true, not as a
    // range type.
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainLimitRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainAnalogLimit(peak_afl_double_limit limit) {
    // Analog gain has its own set, get and range trio, separate from the general gain limit above.
    soldevik_aflPINVOKE.peak_afl_Controller_SetGainAnalogLimit(swigCPtr, peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_double_limit GetGainAnalogLimit() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainAnalogLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_double_limit GetGainAnalogLimitRange() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainAnalogLimitRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainDigitalLimit(peak_afl_double_limit limit) {
    // Digital gain has its own trio, built the same way as the analog one.
    soldevik_aflPINVOKE.peak_afl_Controller_SetGainDigitalLimit(swigCPtr, peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_double_limit GetGainDigitalLimit() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainDigitalLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_double_limit GetGainDigitalLimitRange() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainDigitalLimitRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainCombinedLimit(peak_afl_double_limit limit) {
    // The combined gain limit is set through its own native call, separate from the analog and
    // digital ones; this wrapper does not relate the values to each other.
    soldevik_aflPINVOKE.peak_afl_Controller_SetGainCombinedLimit(swigCPtr, peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_double_limit GetGainCombinedLimit() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainCombinedLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_double_limit GetGainCombinedLimitRange() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainCombinedLimitRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGainHostLimit(peak_afl_double_limit limit) {
    // The host gain limit follows the same trio pattern and the same handle passing as the other
    // gain limits.
    soldevik_aflPINVOKE.peak_afl_Controller_SetGainHostLimit(swigCPtr, peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_double_limit GetGainHostLimit() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainHostLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_double_limit GetGainHostLimitRange() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetGainHostLimitRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExposureLimit(peak_afl_double_limit limit) {
    // Exposure uses the same set, get and range trio and the same peak_afl_double_limit type as
    // each gain limit.
    soldevik_aflPINVOKE.peak_afl_Controller_SetExposureLimit(swigCPtr, peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  public peak_afl_double_limit GetExposureLimit() {
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetExposureLimit(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public peak_afl_double_limit GetExposureLimitRange() {
    // Like every other range getter here, the result is built with true and the pending-exception
    // check runs before it is returned.
    peak_afl_double_limit ret = new peak_afl_double_limit(soldevik_aflPINVOKE.peak_afl_Controller_GetExposureLimitRange(swigCPtr), true);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
