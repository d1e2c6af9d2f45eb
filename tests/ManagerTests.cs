/*
 * Exercises the auto-feature manager and its brightness, whitebalance and autofocus controllers
 * against a node map that each test instance creates. The tests cover ownership as controllers are
 * created, added, handed over and destroyed, and which settings each controller type supports.
 * They also cover defaults, ranges and the rejection of out-of-range values, plus camera-dependent
 * support that appears once an IPL gain is attached. The last test repeats many of these outcomes
 * through the flat soldevik_afl functions, which return statuses and write out-values into raw
 * unmanaged memory. Dispose releases the node map before the base class.
 */
using System;
using System.Runtime.InteropServices;
using peak.afl;
using Xunit;

public class ManagerTests : LibraryScope {
  const peak_afl_controllerType Brightness = peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_BRIGHTNESS;
  const peak_afl_controllerType Whitebalance = peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_WHITEBALANCE;
  const peak_afl_controllerType Autofocus = peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_AUTOFOCUS;
  const peak_afl_status Invalid = peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER;
  const peak_afl_status NotSupported = peak_afl_status.PEAK_AFL_STATUS_NOT_SUPPORTED;
  const peak_afl_status Success = peak_afl_status.PEAK_AFL_STATUS_SUCCESS;

  /// <summary>
  /// xUnit builds a new class instance for each test, so each test gets its own node map, which
  /// Dispose releases.
  /// </summary>
  private readonly peak.core.NodeMap camera = new peak.core.NodeMap();

  [Fact]
  public void ControllersAreCreatedHandedOverListedAndDestroyed() {
    var first = new Manager(camera);
    Controller brightness = first.CreateController(Brightness);
    // A manager holds at most one controller per type, so a second brightness controller is
    // rejected as invalid.
    Throws(Invalid, () => first.CreateController(Brightness));
    // Create makes a controller outside any manager, and AddController then attaches it.
    Controller focus = Controller.Create(Autofocus);
    first.AddController(focus);
    Assert.Null(first.GetController(Whitebalance));
    Assert.False(first.Status());

    // Building a manager from another one takes over its controllers in their order, brightness
    // first and then autofocus.
    using (var manager = new Manager(first)) {
      Assert.Equal(2u, manager.ControllerCount());
      using (std.ControllerList list = manager.ControllerList())
        Assert.Equal(new[] { Brightness, Autofocus }, new[] { list[0].Type(), list[1].Type() });
      manager.RemoveController(focus);
      Assert.Null(manager.GetController(Autofocus));
      // A removed controller keeps its settings, so the skip-frame count set while it was detached
      // is still there after it is added again.
      focus.SetSkipFrames(3);
      manager.AddController(focus);
      Assert.Equal(3u, manager.GetController(Autofocus).GetSkipFrames());
      manager.DestroyController(brightness);
      Assert.Equal(1u, manager.ControllerCount());
      manager.DestroyAllController();
      Assert.Equal(0u, manager.ControllerCount());
      // After DestroyAllController the controller is no longer part of the manager, so removing it
      // is invalid. The wrappers are still disposed separately below.
      Throws(Invalid, () => manager.RemoveController(focus));
    }
    brightness.Dispose();
    focus.Dispose();
  }

  [Fact]
  public void WrappersAndTheManagerEachHoldTheirOwnReference() {
    var manager = new Manager(camera);
    // Disposing the wrapper that CreateController returned does not destroy the controller, since
    // GetController finds it again.
    manager.CreateController(Brightness).Dispose();
    Controller got = manager.GetController(Brightness);
    got.Dispose();
    // A second Dispose on the same wrapper must not throw.
    got.Dispose();
    using (Controller again = manager.GetController(Brightness)) {
      again.SetAutoTarget(99);
      // The wrapper keeps its controller usable after the manager is disposed, with the auto
      // target of 99 intact.
      manager.Dispose();
      Assert.Equal(99u, again.GetAutoTarget());
    }
  }

  [Fact]
  public void SupportFollowsTheCamera() {
    // A node map without focus stepper or balance-ratio nodes supports only brightness until an
    // IPL gain is set.
    using (var bare = new peak.core.NodeMap(focusStepper: false, balanceRatios: false))
    using (var manager = new Manager(bare))
    using (var gain = new peak.ipl.Gain()) {
      Assert.True(manager.IsControllerSupported(Brightness));
      Assert.False(manager.IsControllerSupported(Whitebalance));
      Assert.False(manager.IsControllerSupported(Autofocus));
      Throws(NotSupported, () => manager.CreateController(Autofocus));
      using (Controller whitebalance = Controller.Create(Whitebalance))
        Throws(NotSupported, () => manager.AddController(whitebalance));
      // Attaching the gain is enough to make whitebalance supported and creatable.
      manager.SetGainIPL(gain);
      Assert.True(manager.IsControllerSupported(Whitebalance));
      manager.CreateController(Whitebalance).Dispose();
    }
  }

  [Fact]
  public void EachSettingIsSupportedPerTypeAndKeepsWhatIsSet() {
    using (var manager = new Manager(camera))
    using (Controller b = manager.CreateController(Brightness))
    using (Controller w = manager.CreateController(Whitebalance))
    using (Controller f = manager.CreateController(Autofocus)) {
      Assert.Equal((true, true, true, true), (b.IsSkipFramesSupported(), w.IsROISupported(), f.IsROIPresetSupported(), w.IsModeSupported()));
      Assert.Equal((true, false, false), (b.IsBrightnessAlgorithmSupported(), w.IsAutoTargetSupported(), f.IsAutoPercentileSupported()));
      Assert.Equal((true, true, false), (b.IsAutoToleranceSupported(), w.IsAutoToleranceSupported(), f.IsAutoToleranceSupported()));
      Assert.Equal((true, false, true), (b.IsHysteresisSupported(), w.IsHysteresisSupported(), f.IsHysteresisSupported()));
      Assert.Equal((true, true, true, true), (f.IsAlgorithmSupported(), f.IsSharpnessAlgorithmSupported(), f.IsWeightedROISupported(), f.IsLimitSupported()));
      Assert.Equal((false, true, true), (b.IsLimitSupported(), b.IsGainLimitSupported(), b.IsBrightnessComponentModeSupported()));
      Assert.Equal((Brightness, Autofocus), (b.Type(), f.Type()));

      // Brightness defaults are no skipped frames, target 128, tolerance 2 and percentile 50.
      Assert.Equal((0u, 128u, 2u, 50.0), (b.GetSkipFrames(), b.GetAutoTarget(), b.GetAutoTolerance(), b.GetAutoPercentile()));
      b.SetSkipFrames(4);
      b.SetAutoTarget(200);
      w.SetAutoTolerance(5);
      b.SetAutoPercentile(90);
      b.SetBrightnessAlgorithm(peak_afl_controller_brightness_algorithm.PEAK_AFL_CONTROLLER_BRIGHTNESS_ALGORITHM_PERCENTILE);
      w.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS);
      Assert.Equal((4u, 200u, 5u, 90.0), (b.GetSkipFrames(), b.GetAutoTarget(), w.GetAutoTolerance(), b.GetAutoPercentile()));
      Assert.Equal(peak_afl_controller_brightness_algorithm.PEAK_AFL_CONTROLLER_BRIGHTNESS_ALGORITHM_PERCENTILE, b.GetBrightnessAlgorithm());
      Assert.Equal(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS, w.GetMode());
      using (IntRange skip = b.GetSkipFramesRange())
      using (IntRange target = b.GetAutoTargetRange())
      using (IntRange tolerance = w.GetAutoToleranceRange())
      using (DoubleRange percentile = b.GetAutoPercentileRange()) {
        // Each setter rejects a value one past its range maximum as invalid.
        Assert.Equal((0u, 255u, 0.0, 100.0), (target.min, target.max, percentile.min, percentile.max));
        Throws(Invalid, () => b.SetSkipFrames(skip.max + 1));
        Throws(Invalid, () => w.SetAutoTolerance(tolerance.max + 1));
        Throws(Invalid, () => b.SetAutoPercentile(percentile.max + 1));
      }
      // 256 is one past the auto target range of 0 to 255. Whitebalance has no auto target at all,
      // so it reports not supported instead.
      Throws(Invalid, () => b.SetAutoTarget(256));
      Throws(NotSupported, () => w.SetAutoTarget(100));
      Throws(NotSupported, () => b.SetAlgorithm(peak_afl_controller_algorithm.PEAK_AFL_CONTROLLER_ALGORITHM_HILL_CLIMBING));

      // Hysteresis exists only on brightness and autofocus, so the whitebalance getter throws not
      // supported.
      Assert.Equal(2, f.GetDefaultHysteresis());
      f.SetHysteresis(10);
      Assert.Equal(10, f.GetHysteresis());
      using (UCharRange hysteresis = f.GetHysteresisRange())
        Throws(Invalid, () => f.SetHysteresis((byte)(hysteresis.max + 1)));
      Throws(NotSupported, () => w.GetHysteresis());

      using (std.ControllerAlgorithmList algorithms = f.GetAlgorithmList())
      using (std.ControllerSharpnessAlgorithmList measures = f.GetSharpnessAlgorithmList()) {
        // The last entry of each list must be accepted and read back unchanged.
        f.SetAlgorithm(algorithms[algorithms.Count - 1]);
        f.SetSharpnessAlgorithm(measures[measures.Count - 1]);
        Assert.Equal((algorithms[algorithms.Count - 1], measures[measures.Count - 1]), (f.GetAlgorithm(), f.GetSharpnessAlgorithm()));
        // Indexing at Count is out of range and throws ApplicationException.
        Assert.Throws<ApplicationException>(() => algorithms[algorithms.Count]);
      }
    }
  }

  [Fact]
  public void RegionsAndLimitsAreCheckedWhenSet() {
    using (var manager = new Manager(camera))
    using (Controller b = manager.CreateController(Brightness))
    using (Controller f = manager.CreateController(Autofocus)) {
      using (var roi = new peak_afl_rectangle { x = 2, y = 4, width = 10, height = 8 }) {
        b.SetROI(roi);
        using (peak_afl_rectangle got = b.GetROI())
          Assert.Equal((2u, 4u, 10u, 8u), (got.x, got.y, got.width, got.height));
        // A height of zero makes the rectangle invalid.
        roi.height = 0;
        Throws(Invalid, () => b.SetROI(roi));
      }
      b.SetROIPreset(peak_afl_roi_preset.PEAK_AFL_ROI_PRESET_CENTER);

      using (peak_afl_size min = f.GetWeightedROIMinSize())
      using (var list = new std.WeightedRectangle())
      using (var small = new peak_afl_weighted_rectangle { weight = 1 }) {
        // The first region is exactly the minimum size and is accepted, while a region one pixel
        // narrower is rejected below.
        list.Add(Weighted(0, 0, min.width, min.height, 3));
        list.Add(Weighted(8, 8, 16, 16, 1));
        f.SetWeightedROIs(list);
        using (std.WeightedRectangle got = f.GetWeightedROIs())
          Assert.Equal((2, 3u, 16u), (got.Count, got[0].weight, got[1].roi.width));
        small.roi = new peak_afl_rectangle { width = min.width - 1, height = min.height };
        Throws(Invalid, () => f.SetWeightedROI(small));
        // SetWeightedROI replaces the whole list with one region, leaving a count of 1.
        f.SetWeightedROI(Weighted(0, 0, min.width, min.height, 2));
        using (std.WeightedRectangle got = f.GetWeightedROIs())
          Assert.Equal(1, got.Count);
      }

      using (peak_afl_controller_limit limit = f.GetDefaultLimit()) {
        // The default limit spans stepper positions 0 to 1000.
        Assert.Equal((0, 1000), (limit.min, limit.max));
        limit.min = 200;
        limit.max = 400;
        f.SetLimit(limit);
        using (peak_afl_controller_limit got = f.GetLimit())
          Assert.Equal((200, 400), (got.min, got.max));
        // With max still at 400, a min of 500 inverts the limit, and a negative min is rejected as
        // well.
        limit.min = 500;
        Throws(Invalid, () => f.SetLimit(limit));
        limit.min = -1;
        Throws(Invalid, () => f.SetLimit(limit));
      }
    }
  }

  [Fact]
  public void BrightnessLimitsAndComponentsFollowTheCamera() {
    using (var manager = new Manager(camera))
    using (Controller b = manager.CreateController(Brightness))
    using (var gain = new peak.ipl.Gain()) {
      using (peak_afl_double_limit exposure = b.GetExposureLimitRange())
      using (peak_afl_double_limit analog = b.GetGainAnalogLimitRange())
      using (peak_afl_double_limit digital = b.GetGainDigitalLimitRange())
      using (peak_afl_double_limit combined = b.GetGainCombinedLimitRange())
      using (peak_afl_double_limit total = b.GetGainLimitRange()) {
        // The exposure range mirrors the node's own minimum and maximum.
        Assert.Equal((camera.Min("ExposureTime"), camera.Max("ExposureTime")), (exposure.min, exposure.max));
        Assert.Equal((camera.Max("AnalogGain"), camera.Max("DigitalGain")), (analog.max, digital.max));
        // The combined gain range is the product of the analog and digital maxima, and the total
        // gain range equals it while no host gain exists.
        Assert.Equal(analog.max * digital.max, combined.max);
        Assert.Equal(combined.max, total.max);
        // With no limit set, the exposure limit reaches the full range maximum.
        using (peak_afl_double_limit current = b.GetExposureLimit())
          Assert.Equal(exposure.max, current.max);
        exposure.max = 5000;
        b.SetExposureLimit(exposure);
        using (peak_afl_double_limit current = b.GetExposureLimit())
          Assert.Equal(5000, current.max);
        // An exposure max one past the node maximum is invalid, and so is an analog min above its
        // max.
        exposure.max = camera.Max("ExposureTime") + 1;
        Throws(Invalid, () => b.SetExposureLimit(exposure));
        analog.min = analog.max + 1;
        Throws(Invalid, () => b.SetGainAnalogLimit(analog));
      }
      // Host gain stays unavailable until an IPL gain is attached to the manager.
      Assert.False(b.IsBrightnessComponentUnitSupported(peak_afl_controller_brightness_component.PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_GAIN_HOST));
      Throws(NotSupported, () => b.GetGainHostLimit());
      manager.SetGainIPL(gain);
      Assert.True(b.IsBrightnessComponentUnitSupported(peak_afl_controller_brightness_component.PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_GAIN_HOST));
      using (peak_afl_double_limit host = b.GetGainHostLimit()) {
        // The host gain range tops out at 8, which multiplies the total gain range by 8. The total
        // stays at that product even after the host limit is set to 4, so it follows the ranges
        // rather than the current limits.
        Assert.Equal(8, host.max);
        host.max = 4;
        b.SetGainHostLimit(host);
      }
      using (peak_afl_double_limit total = b.GetGainLimitRange())
        Assert.Equal(camera.Max("AnalogGain") * camera.Max("DigitalGain") * 8, total.max);

      var exposureComponent = peak_afl_controller_brightness_component.PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_EXPOSURE;
      // The exposure component starts in continuous mode, and turning it off also makes its status
      // report off.
      Assert.Equal(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS, b.BrightnessComponentGetMode(exposureComponent));
      b.BrightnessComponentSetMode(exposureComponent, peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_OFF);
      Assert.Equal(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_OFF, b.BrightnessComponentGetMode(exposureComponent));
      Assert.Equal(peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_OFF, b.BrightnessComponentStatus(exposureComponent));
      // Host gain is a supported unit at this point, yet setting its component mode is still
      // invalid.
      Throws(Invalid, () => b.BrightnessComponentSetMode(peak_afl_controller_brightness_component.PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_GAIN_HOST, peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_OFF));
    }
  }

  [Fact]
  public void FlatCallsGiveTheSameOutcomesAsStatuses() {
    // slot receives pointer-sized out handles and serves once as an algorithm buffer. value is one
    // 8-byte scratch area shared by the byte, integer and float views below.
    IntPtr slot = Alloc(IntPtr.Size), value = Alloc(8);
    var handle = new SWIGTYPE_p_p_void(slot, false);
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_Create(handle, new SWIGTYPE_p_PEAK_NODE_MAP_HANDLE(peak.core.NodeMap.getCPtr(camera).Handle, false)));
    // The manager handle is read back from slot before slot is reused for the next out handle.
    var manager = new SWIGTYPE_p_void(Marshal.ReadIntPtr(slot), false);
    // A null pointer for the out handle is invalid.
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoFeatureManager_Create(null, new SWIGTYPE_p_PEAK_NODE_MAP_HANDLE(peak.core.NodeMap.getCPtr(camera).Handle, false)));

    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_CreateController(manager, handle, Autofocus));
    var focus = new SWIGTYPE_p_void(Marshal.ReadIntPtr(slot), false);
    // A second autofocus controller on the same manager is rejected, just as it is through the
    // wrapper.
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoFeatureManager_CreateController(manager, handle, Autofocus));
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_Create(handle, Brightness));
    var brightness = new SWIGTYPE_p_void(Marshal.ReadIntPtr(slot), false);
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_AddController(manager, brightness));

    var flag = new SWIGTYPE_p_unsigned_char(value, false);
    // The default node map has balance ratios, so whitebalance is supported and the flag byte
    // reads 1.
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_Controller_IsSupported(manager, Whitebalance, flag));
    Assert.Equal(1, Marshal.ReadByte(value));
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_Limit_IsSupported(brightness, flag));
    Assert.Equal(0, Marshal.ReadByte(value));
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoController_Limit_IsSupported(brightness, null));

    var number = new SWIGTYPE_p_unsigned_int(value, false);
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_AutoTarget_Set(brightness, 77));
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_AutoTarget_Get(brightness, number));
    Assert.Equal(77, Marshal.ReadInt32(value));
    // 300 exceeds the auto target maximum of 255, and the focus controller has no auto target at
    // all.
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoController_AutoTarget_Set(brightness, 300));
    Assert.Equal(NotSupported, soldevik_afl.peak_afl_AutoController_AutoTarget_Set(focus, 77));
    // With a null array the call writes the algorithm count, 2, into number. Setting the capacity
    // to 1 then makes a real fetch report BUFFER_TOO_SMALL.
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_Algorithm_GetList(focus, null, number));
    Assert.Equal(2, Marshal.ReadInt32(value));
    Marshal.WriteInt32(value, 1);
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_BUFFER_TOO_SMALL, soldevik_afl.peak_afl_AutoController_Algorithm_GetList(focus, new SWIGTYPE_p_peak_afl_controller_algorithm(slot, false), number));
    using (var limit = new peak_afl_controller_limit { min = 10, max = 20 }) {
      Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_Limit_Set(focus, limit));
      // Clearing max before Limit_Get shows that the getter fills in the record passed to it,
      // which restores 20.
      limit.max = 0;
      Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_Limit_Get(focus, limit));
      Assert.Equal(20, limit.max);
    }

    // With no frame processed, the manager's status byte is 0.
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_Status(manager, flag));
    Assert.Equal(0, Marshal.ReadByte(value));
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_RemoveController(manager, brightness));
    // Removing the controller a second time fails because it is no longer attached.
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoFeatureManager_RemoveController(manager, brightness));
    // The detached brightness controller can be destroyed directly. Focus belongs to the manager,
    // so it has to be destroyed through DestroyController.
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoController_Destroy(brightness));
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoController_Destroy(focus));
    // A four-element matrix is rejected as invalid.
    Assert.Equal(Invalid, soldevik_afl.peak_afl_AutoFeatureManager_SetCCM(manager, new SWIGTYPE_p_float(value, false), 4));
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_DestroyController(manager, focus));
    Assert.Equal(Success, soldevik_afl.peak_afl_AutoFeatureManager_Destroy(manager));
  }

  public override void Dispose() {
    camera.Dispose();
    base.Dispose();
  }
}
