/// <summary>
/// Exposes the native auto-feature library to C# as a flat set of static methods, each forwarding
/// its arguments to the matching entry point on soldevik_aflPINVOKE. Every wrapper follows one
/// path: enum arguments are cast to int, SWIGTYPE_p_* and struct wrappers are reduced to raw
/// addresses through getCPtr, the native call runs, any exception the native layer left in
/// SWIGPendingException is thrown, and otherwise the int result is cast back to peak_afl_status.
/// The class holds no fields, and all state lives behind the manager and controller handles passed
/// in. Values a caller reads back arrive only through the pointer wrappers it supplies, never
/// through the return value.
/// </summary>
public class soldevik_afl {
  /// <summary>
  /// Passes the status code as its int value together with the get_text flag. The method returns
  /// nothing, so its only visible effect on the C# side is whatever exception the native call
  /// leaves pending, which the next line rethrows.
  /// </summary>
  public static void ThrowException(peak_afl_status code, bool get_text) {
    // The cast sends the enum's underlying integer, so the native side sees the same number the
    // caller's peak_afl_status holds.
    soldevik_aflPINVOKE.ThrowException__SWIG_0((int)code, get_text);
    // Pending is checked straight after the native call so that an exception recorded during the
    // call is thrown here instead of being silently dropped. Retrieve returns that stored
    // exception, and throwing it ends the method.
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as the two-argument overload but without get_text, and it routes to a separate
  /// native entry point, ThrowException__SWIG_1 instead of __SWIG_0.
  /// </summary>
  public static void ThrowException(peak_afl_status code) {
    // The same int cast of the status code as in the other overload.
    soldevik_aflPINVOKE.ThrowException__SWIG_1((int)code);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no arguments and returns the native status with only an enum cast. Because the pending
  /// check runs first, a caller gets either a thrown exception or a status, never both from one
  /// call.
  /// </summary>
  public static peak_afl_status peak_afl_Init() {
    // The native function returns a plain int, held here until the pending check has passed.
    int ret = soldevik_aflPINVOKE.peak_afl_Init();
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    // The cast does not validate: C# accepts any int as an enum value, so a code the enum does not
    // name, say 999, comes back as (peak_afl_status)999 rather than raising an error.
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Uses the same call, check and cast sequence as peak_afl_Init and likewise takes no arguments.
  /// </summary>
  public static peak_afl_status peak_afl_Exit() {
    int ret = soldevik_aflPINVOKE.peak_afl_Exit();
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Forwards three slots: a pointer for the error code, the message string, and a pointer for the
  /// message size. The code and size wrappers are reduced to raw addresses with getCPtr, while the
  /// string is handed to the PINVOKE layer as it is, with no getCPtr conversion.
  /// </summary>
  public static peak_afl_status peak_afl_GetLastError(SWIGTYPE_p_peak_afl_status lastErrorCode, string lastErrorMessage, SWIGTYPE_p_size_t lastErrorMessageSize) {
    int ret = soldevik_aflPINVOKE.peak_afl_GetLastError(SWIGTYPE_p_peak_afl_status.getCPtr(lastErrorCode), lastErrorMessage, SWIGTYPE_p_size_t.getCPtr(lastErrorMessageSize));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();

    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Each of the four version parts has its own unsigned-int pointer wrapper. The return value is
  /// the status alone, so the numbers themselves must be read from those four wrappers after the
  /// call.
  /// </summary>
  public static peak_afl_status peak_afl_GetVersion(SWIGTYPE_p_unsigned_int majorVersion, SWIGTYPE_p_unsigned_int minorVersion, SWIGTYPE_p_unsigned_int subminorVersion, SWIGTYPE_p_unsigned_int patchVersion) {
    int ret = soldevik_aflPINVOKE.peak_afl_GetVersion(SWIGTYPE_p_unsigned_int.getCPtr(majorVersion), SWIGTYPE_p_unsigned_int.getCPtr(minorVersion), SWIGTYPE_p_unsigned_int.getCPtr(subminorVersion), SWIGTYPE_p_unsigned_int.getCPtr(patchVersion));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// handle is a pointer-to-pointer wrapper, giving the native call a slot for the new manager. The
  /// SWIGTYPE_p_void form of that handle is the type every other AutoFeatureManager method here
  /// takes. nodeMapHandle is passed by address as well.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_Create(SWIGTYPE_p_p_void handle, SWIGTYPE_p_PEAK_NODE_MAP_HANDLE nodeMapHandle) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_Create(SWIGTYPE_p_p_void.getCPtr(handle), SWIGTYPE_p_PEAK_NODE_MAP_HANDLE.getCPtr(nodeMapHandle));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Takes the single-level handle, not the p_p_void slot used at creation, and reports the native
  /// status or throws.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_Destroy(SWIGTYPE_p_void handle) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_Destroy(SWIGTYPE_p_void.getCPtr(handle));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Both the manager handle and the controller are single-level pointers. A controller of this
  /// type is what a dereferenced p_p_void slot from peak_afl_AutoController_Create or
  /// peak_afl_AutoFeatureManager_CreateController would hold.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_AddController(SWIGTYPE_p_void handle, SWIGTYPE_p_void controller) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_AddController(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_void.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Same parameter shape as AddController: manager handle first, then the controller, both as raw
  /// addresses.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_RemoveController(SWIGTYPE_p_void handle, SWIGTYPE_p_void controller) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_RemoveController(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_void.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Passes the manager handle and an image handle's address. Any per-image work happens natively;
  /// this wrapper only returns the resulting status or throws the pending exception.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_Process(SWIGTYPE_p_void handle, SWIGTYPE_p_PEAK_IPL_IMAGE_HANDLE imageHandle) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_Process(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_PEAK_IPL_IMAGE_HANDLE.getCPtr(imageHandle));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Unlike peak_afl_AutoController_Create, this also passes the manager handle. The controller
  /// goes in as a p_p_void slot and the requested type is cast to int, in that order.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_CreateController(SWIGTYPE_p_void handle, SWIGTYPE_p_p_void controller, peak_afl_controllerType controllerType) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_CreateController(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_p_void.getCPtr(controller), (int)controllerType);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Passes only the manager handle; no controller is named, in contrast to DestroyController
  /// below.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_DestroyAllController(SWIGTYPE_p_void handle) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_DestroyAllController(SWIGTYPE_p_void.getCPtr(handle));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Takes the manager and one controller, both single-level pointers, so the caller must pass the
  /// controller itself rather than the creation slot.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_DestroyController(SWIGTYPE_p_void handle, SWIGTYPE_p_void controller) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_DestroyController(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_void.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Hands the manager the raw address held by a gain handle wrapper and returns the native status.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_SetGainIPL(SWIGTYPE_p_void handle, SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE gainHandle) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_SetGainIPL(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_PEAK_IPL_GAIN_HANDLE.getCPtr(gainHandle));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// ccm is a bare float pointer with no length of its own, so ccm_size is the only count the
  /// native side receives, and nothing here checks the two agree. For a buffer of 12 floats the
  /// caller passes 12.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_SetCCM(SWIGTYPE_p_void handle, SWIGTYPE_p_float ccm, uint ccm_size) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_SetCCM(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_float.getCPtr(ccm), ccm_size);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// running is an unsigned-char pointer, the one-byte slot that this class uses for every yes/no
  /// result.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_Status(SWIGTYPE_p_void handle, SWIGTYPE_p_unsigned_char running) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_Status(SWIGTYPE_p_void.getCPtr(handle), SWIGTYPE_p_unsigned_char.getCPtr(running));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Asks the manager, not a controller: controllerType is cast to int and the answer is expected
  /// in the one-byte supported slot.
  /// </summary>
  public static peak_afl_status peak_afl_AutoFeatureManager_Controller_IsSupported(SWIGTYPE_p_void handle, peak_afl_controllerType controllerType, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoFeatureManager_Controller_IsSupported(SWIGTYPE_p_void.getCPtr(handle), (int)controllerType, SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Standalone creation that takes no manager handle, only the controller slot and the type cast
  /// to int.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Create(SWIGTYPE_p_p_void controller, peak_afl_controllerType controllerType) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Create(SWIGTYPE_p_p_void.getCPtr(controller), (int)controllerType);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Takes the controller as a single-level pointer and forwards it unchanged.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Destroy(SWIGTYPE_p_void controller) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Destroy(SWIGTYPE_p_void.getCPtr(controller));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Like each IsSupported wrapper on the controller, this passes the controller and a one-byte
  /// pointer; the status return says nothing about the answer itself, which must be read from
  /// supported.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SkipFrames_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SkipFrames_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// count is passed by value as a uint, so it can never be negative on the C# side; any upper
  /// bound is left to the native call.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SkipFrames_Set(SWIGTYPE_p_void controller, uint count) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SkipFrames_Set(SWIGTYPE_p_void.getCPtr(controller), count);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The Get counterpart takes a pointer instead of a value, so the current count is read from the
  /// count wrapper afterwards.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SkipFrames_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_int count) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SkipFrames_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_int.getCPtr(count));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// min, max and inc are three separate unsigned-int pointers passed in that order; swapping the
  /// arguments would swap which wrapper receives which bound.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SkipFrames_GetRange(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_int min, SWIGTYPE_p_unsigned_int max, SWIGTYPE_p_unsigned_int inc) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SkipFrames_GetRange(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_int.getCPtr(min), SWIGTYPE_p_unsigned_int.getCPtr(max), SWIGTYPE_p_unsigned_int.getCPtr(inc));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the region-of-interest feature on this controller.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ROI_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ROI_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// ROI_Set and ROI_Get have identical parameter shapes: both pass the rectangle wrapper's
  /// address, so the direction of the data is decided by the native function alone.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ROI_Set(SWIGTYPE_p_void controller, peak_afl_rectangle roi) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ROI_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_rectangle.getCPtr(roi));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The caller must pass a peak_afl_rectangle whose memory the native call can use, since only its
  /// address crosses over.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ROI_Get(SWIGTYPE_p_void controller, peak_afl_rectangle roi) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ROI_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_rectangle.getCPtr(roi));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for presets, separate from the ROI_IsSupported check above.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ROI_Preset_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ROI_Preset_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The preset is an enum cast to int, so any integer value, named or not, reaches the native side
  /// unchanged.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ROI_Preset_Set(SWIGTYPE_p_void controller, peak_afl_roi_preset roiPreset) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ROI_Preset_Set(SWIGTYPE_p_void.getCPtr(controller), (int)roiPreset);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the controller's mode feature.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Mode_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Mode_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// mode travels by value as an int cast of peak_afl_controller_automode.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Mode_Set(SWIGTYPE_p_void controller, peak_afl_controller_automode mode) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Mode_Set(SWIGTYPE_p_void.getCPtr(controller), (int)mode);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The Get side uses a pointer wrapper over the enum type rather than the C# enum, so the result
  /// is read through SWIGTYPE_p_peak_afl_controller_automode, not returned.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Mode_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_automode mode) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Mode_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_automode.getCPtr(mode));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Enum by value, cast to int, with the same call, check and cast pattern.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessAlgorithm_Set(SWIGTYPE_p_void controller, peak_afl_controller_brightness_algorithm algorithm) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessAlgorithm_Set(SWIGTYPE_p_void.getCPtr(controller), (int)algorithm);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Pointer-to-enum wrapper for reading back the current brightness algorithm.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessAlgorithm_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_brightness_algorithm algorithm) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessAlgorithm_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_brightness_algorithm.getCPtr(algorithm));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot; here it is the third wrapper of its group, after Set and Get.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessAlgorithm_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessAlgorithm_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Takes no component argument, unlike Unit_IsSupported below, so it asks about the mode feature
  /// as a whole.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessComponent_Mode_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessComponent_Mode_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The component being asked about is cast to int and sits between the controller and the
  /// supported slot.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessComponent_Unit_IsSupported(SWIGTYPE_p_void controller, peak_afl_controller_brightness_component unit, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessComponent_Unit_IsSupported(SWIGTYPE_p_void.getCPtr(controller), (int)unit, SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Two enums are cast to int and passed in the order component, then mode; reversing them would
  /// still compile if both converted, but here the types differ, so the compiler keeps them apart.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessComponent_Mode_Set(SWIGTYPE_p_void controller, peak_afl_controller_brightness_component component, peak_afl_controller_automode mode) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessComponent_Mode_Set(SWIGTYPE_p_void.getCPtr(controller), (int)component, (int)mode);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads one component's mode: the component goes in by value and the mode comes back through the
  /// pointer wrapper.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessComponent_Mode_Get(SWIGTYPE_p_void controller, peak_afl_controller_brightness_component component, SWIGTYPE_p_peak_afl_controller_automode mode) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessComponent_Mode_Get(SWIGTYPE_p_void.getCPtr(controller), (int)component, SWIGTYPE_p_peak_afl_controller_automode.getCPtr(mode));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The per-component status is read through a SWIGTYPE_p_peak_afl_controller_status wrapper,
  /// which is distinct from the peak_afl_status the method returns.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessComponent_Status(SWIGTYPE_p_void controller, peak_afl_controller_brightness_component component, SWIGTYPE_p_peak_afl_controller_status status) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessComponent_Status(SWIGTYPE_p_void.getCPtr(controller), (int)component, SWIGTYPE_p_peak_afl_controller_status.getCPtr(status));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Nothing here converts a C# delegate: funcPtr must already be a native function address wrapped
  /// in SWIGTYPE_p_void, and context is forwarded as an untouched address alongside the component
  /// and callback type.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_BrightnessComponent_Callback_Set(SWIGTYPE_p_void controller, peak_afl_controller_brightness_component component, peak_afl_callback_type type, SWIGTYPE_p_void funcPtr, SWIGTYPE_p_void context) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_BrightnessComponent_Callback_Set(SWIGTYPE_p_void.getCPtr(controller), (int)component, (int)type, SWIGTYPE_p_void.getCPtr(funcPtr), SWIGTYPE_p_void.getCPtr(context));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the exposure limit.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ExposureLimit_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ExposureLimit_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The limit is a peak_afl_double_limit struct passed by address through getCPtr.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ExposureLimit_Set(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ExposureLimit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Same address-passing shape as the Set call; the limit wrapper's memory is where any result
  /// lives.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ExposureLimit_Get(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ExposureLimit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Also takes a single peak_afl_double_limit, so the range arrives in one struct instead of the
  /// three min, max and inc pointers the integer ranges use.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_ExposureLimit_GetRange(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_ExposureLimit_GetRange(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Controller-wide status through a pointer wrapper, without the component argument of
  /// BrightnessComponent_Status.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Status(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_status status) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Status(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_status.getCPtr(status));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One unsigned-char slot, so the value read back fits in a byte, 0 to 255.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GetLastAutoAverage(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char average) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GetLastAutoAverage(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(average));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Three separate one-byte slots in red, green, blue order; each is a different wrapper, and
  /// passing the same wrapper twice would point two outputs at one byte.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GetLastAutoAverages(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char averageRed, SWIGTYPE_p_unsigned_char averageGreen, SWIGTYPE_p_unsigned_char averageBlue) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GetLastAutoAverages(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(averageRed), SWIGTYPE_p_unsigned_char.getCPtr(averageGreen), SWIGTYPE_p_unsigned_char.getCPtr(averageBlue));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the auto target.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTarget_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTarget_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// target is a uint by value; the C# type rules out negatives, and range checks, if any, are
  /// native.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTarget_Set(SWIGTYPE_p_void controller, uint target) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTarget_Set(SWIGTYPE_p_void.getCPtr(controller), target);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the target through an unsigned-int pointer wrapper.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTarget_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_int target) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTarget_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_int.getCPtr(target));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// min, max and inc as three unsigned-int pointers, in the same layout as the SkipFrames range.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTarget_GetRange(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_int min, SWIGTYPE_p_unsigned_int max, SWIGTYPE_p_unsigned_int inc) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTarget_GetRange(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_int.getCPtr(min), SWIGTYPE_p_unsigned_int.getCPtr(max), SWIGTYPE_p_unsigned_int.getCPtr(inc));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the auto tolerance.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTolerance_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTolerance_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// tolerance is passed by value as a uint.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTolerance_Set(SWIGTYPE_p_void controller, uint tolerance) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTolerance_Set(SWIGTYPE_p_void.getCPtr(controller), tolerance);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the tolerance through an unsigned-int pointer wrapper.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTolerance_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_int tolerance) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTolerance_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_int.getCPtr(tolerance));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Three unsigned-int pointers for the tolerance range, again min, max, inc.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoTolerance_GetRange(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_int min, SWIGTYPE_p_unsigned_int max, SWIGTYPE_p_unsigned_int inc) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoTolerance_GetRange(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_int.getCPtr(min), SWIGTYPE_p_unsigned_int.getCPtr(max), SWIGTYPE_p_unsigned_int.getCPtr(inc));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the percentile setting.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoPercentile_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoPercentile_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Unlike target and tolerance, the percentile is a double passed by value, so fractional values
  /// such as 12.5 reach the native side intact.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoPercentile_Set(SWIGTYPE_p_void controller, double percentile) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoPercentile_Set(SWIGTYPE_p_void.getCPtr(controller), percentile);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the percentile through a double pointer wrapper.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoPercentile_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_double percentile) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoPercentile_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_double.getCPtr(percentile));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The range uses three double pointers, matching the double type of the percentile itself.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_AutoPercentile_GetRange(SWIGTYPE_p_void controller, SWIGTYPE_p_double min, SWIGTYPE_p_double max, SWIGTYPE_p_double inc) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_AutoPercentile_GetRange(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_double.getCPtr(min), SWIGTYPE_p_double.getCPtr(max), SWIGTYPE_p_double.getCPtr(inc));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The controller's type comes back through a pointer wrapper over peak_afl_controllerType, not
  /// as the C# enum.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Type_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controllerType type) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Type_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controllerType.getCPtr(type));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the general algorithm setting.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Algorithm_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Algorithm_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Enum cast to int, by value.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Algorithm_Set(SWIGTYPE_p_void controller, peak_afl_controller_algorithm algorithm) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Algorithm_Set(SWIGTYPE_p_void.getCPtr(controller), (int)algorithm);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Pointer-to-enum wrapper for the current algorithm.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Algorithm_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_algorithm algorithm) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Algorithm_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_algorithm.getCPtr(algorithm));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// typeList is one address and listSize a pointer, and this wrapper does no bounds checking, so
  /// the caller has to make typeList point at storage for as many entries as listSize describes.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Algorithm_GetList(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_algorithm typeList, SWIGTYPE_p_unsigned_int listSize) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Algorithm_GetList(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_algorithm.getCPtr(typeList), SWIGTYPE_p_unsigned_int.getCPtr(listSize));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the sharpness algorithm.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SharpnessAlgorithm_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SharpnessAlgorithm_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Enum cast to int, by value.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SharpnessAlgorithm_Set(SWIGTYPE_p_void controller, peak_afl_controller_sharpness_algorithm algorithm) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SharpnessAlgorithm_Set(SWIGTYPE_p_void.getCPtr(controller), (int)algorithm);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Pointer-to-enum wrapper for the current sharpness algorithm.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SharpnessAlgorithm_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_sharpness_algorithm algorithm) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SharpnessAlgorithm_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_sharpness_algorithm.getCPtr(algorithm));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Same list shape as Algorithm_GetList: one enum pointer plus a count pointer, with no checking
  /// of the storage behind typeList here.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_SharpnessAlgorithm_GetList(SWIGTYPE_p_void controller, SWIGTYPE_p_peak_afl_controller_sharpness_algorithm typeList, SWIGTYPE_p_unsigned_int listSize) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_SharpnessAlgorithm_GetList(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_peak_afl_controller_sharpness_algorithm.getCPtr(typeList), SWIGTYPE_p_unsigned_int.getCPtr(listSize));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Controller-wide counterpart of BrightnessComponent_Callback_Set with no component: funcPtr and
  /// context again cross as raw addresses.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Callback_Set(SWIGTYPE_p_void controller, peak_afl_callback_type type, SWIGTYPE_p_void funcPtr, SWIGTYPE_p_void context) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Callback_Set(SWIGTYPE_p_void.getCPtr(controller), (int)type, SWIGTYPE_p_void.getCPtr(funcPtr), SWIGTYPE_p_void.getCPtr(context));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for weighted regions.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Weighted_ROI_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Weighted_ROI_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The minimum size comes through a peak_afl_size struct passed by address.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Weighted_ROI_Min_Size(SWIGTYPE_p_void controller, peak_afl_size size) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Weighted_ROI_Min_Size(SWIGTYPE_p_void.getCPtr(controller), peak_afl_size.getCPtr(size));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// weightedRoiList is the address of the first peak_afl_weighted_rectangle and listSize is a uint
  /// by value, so the rectangles must sit contiguously; for three regions the caller passes 3 and
  /// storage for three structs.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Weighted_ROI_Set(SWIGTYPE_p_void controller, peak_afl_weighted_rectangle weightedRoiList, uint listSize) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Weighted_ROI_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_weighted_rectangle.getCPtr(weightedRoiList), listSize);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Here listSize is a pointer rather than a value, so the count can be read back, and
  /// weightedRoiList again needs storage for that many structs behind one address.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Weighted_ROI_Get(SWIGTYPE_p_void controller, peak_afl_weighted_rectangle weightedRoiList, SWIGTYPE_p_unsigned_int listSize) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Weighted_ROI_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_weighted_rectangle.getCPtr(weightedRoiList), SWIGTYPE_p_unsigned_int.getCPtr(listSize));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the controller limit.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Limit_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Limit_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Default, Set and Get all pass a peak_afl_controller_limit by address, so the same struct type
  /// carries default, new and current values.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Limit_Default(SWIGTYPE_p_void controller, peak_afl_controller_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Limit_Default(SWIGTYPE_p_void.getCPtr(controller), peak_afl_controller_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Same struct-by-address shape as Limit_Default.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Limit_Set(SWIGTYPE_p_void controller, peak_afl_controller_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Limit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_controller_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Same struct-by-address shape; the result lives in the caller's limit wrapper.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Limit_Get(SWIGTYPE_p_void controller, peak_afl_controller_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Limit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_controller_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for hysteresis.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Hysteresis_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Hysteresis_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The default hysteresis arrives through a one-byte pointer.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Hysteresis_Default(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char hysteresis) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Hysteresis_Default(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(hysteresis));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// hysteresis is a C# byte by value, so only 0 to 255 can be passed; a wider number has to be
  /// narrowed by the caller before it compiles.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Hysteresis_Set(SWIGTYPE_p_void controller, byte hysteresis) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Hysteresis_Set(SWIGTYPE_p_void.getCPtr(controller), hysteresis);
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the current hysteresis through a one-byte pointer.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Hysteresis_Get(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char hysteresis) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Hysteresis_Get(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(hysteresis));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The range uses three one-byte pointers, so min, max and inc each fit in 0 to 255.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_Hysteresis_GetRange(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char min, SWIGTYPE_p_unsigned_char max, SWIGTYPE_p_unsigned_char inc) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_Hysteresis_GetRange(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(min), SWIGTYPE_p_unsigned_char.getCPtr(max), SWIGTYPE_p_unsigned_char.getCPtr(inc));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// One-byte supported slot for the gain limit.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainLimit_IsSupported(SWIGTYPE_p_void controller, SWIGTYPE_p_unsigned_char supported) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainLimit_IsSupported(SWIGTYPE_p_void.getCPtr(controller), SWIGTYPE_p_unsigned_char.getCPtr(supported));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Gain limits travel as a peak_afl_double_limit by address, like the exposure limit.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainLimit_Set(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainLimit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Same struct-by-address shape as GainLimit_Set.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainLimit_Get(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainLimit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// The range comes back in one peak_afl_double_limit struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainLimit_GetRange(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainLimit_GetRange(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Analog gain limit, same peak_afl_double_limit by address as the general gain limit.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainAnalogLimit_Set(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainAnalogLimit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the analog limit through the caller's struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainAnalogLimit_Get(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainAnalogLimit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Analog range in a single struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainAnalogLimit_GetRange(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainAnalogLimit_GetRange(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Digital gain limit, struct passed by address.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainDigitalLimit_Set(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainDigitalLimit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the digital limit through the caller's struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainDigitalLimit_Get(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainDigitalLimit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Digital range in a single struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainDigitalLimit_GetRange(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainDigitalLimit_GetRange(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Combined gain limit, struct passed by address.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainCombinedLimit_Set(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainCombinedLimit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the combined limit through the caller's struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainCombinedLimit_Get(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainCombinedLimit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Combined range in a single struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainCombinedLimit_GetRange(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainCombinedLimit_GetRange(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Host gain limit, struct passed by address.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainHostLimit_Set(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainHostLimit_Set(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Reads the host limit through the caller's struct.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainHostLimit_Get(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainHostLimit_Get(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

  /// <summary>
  /// Host range in a single struct; like every wrapper above, a pending native exception is thrown
  /// before the status is returned.
  /// </summary>
  public static peak_afl_status peak_afl_AutoController_GainHostLimit_GetRange(SWIGTYPE_p_void controller, peak_afl_double_limit limit) {
    int ret = soldevik_aflPINVOKE.peak_afl_AutoController_GainHostLimit_GetRange(SWIGTYPE_p_void.getCPtr(controller), peak_afl_double_limit.getCPtr(limit));
    if (soldevik_aflPINVOKE.SWIGPendingException.Pending) throw soldevik_aflPINVOKE.SWIGPendingException.Retrieve();
    return (peak_afl_status)ret;
  }

}
