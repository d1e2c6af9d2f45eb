/*
 * Drives the brightness auto controller against a simulated camera and checks the exposure, gain
 * and status it settles on. Each test gets a fresh camera, a manager over that camera's node map,
 * and one brightness controller. Camera frames are pushed through the manager, and results are
 * read back from the node map, the controller, counting callbacks and a recorder of processing
 * data. Dispose releases the controller first, then the manager, then the node map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using peak.afl;
using Xunit;

public class BrightnessTests : LibraryScope {
  const peak_afl_controller_automode Once = peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_ONCE;
  const peak_afl_controller_status Finished = peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_FINISHED;
  const peak_afl_controller_brightness_component Exposure = peak_afl_controller_brightness_component.PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_EXPOSURE;
  const peak_afl_controller_brightness_component Analog = peak_afl_controller_brightness_component.PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_GAIN_ANALOG;

  private readonly SimulatedCamera camera = new SimulatedCamera();
  private readonly Manager manager;
  private readonly Controller controller;

  /// <summary>
  /// The manager works on the camera's own node map, so any value it writes is what NodeMap.Get
  /// returns in the asserts.
  /// </summary>
  public BrightnessTests() {
    manager = new Manager(camera.NodeMap);
    controller = manager.CreateController(peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_BRIGHTNESS);
  }

  /// <summary>
  /// Each callback class receives the controller through its base constructor and only counts its
  /// invocations. Tests create them in using blocks so they are disposed when the test ends.
  /// </summary>
  class Counter : FinishedCallback {
    public int Count;
    public Counter(Controller c) : base(c) { }
    public override void callback() { Count++; }
  }

  class ExposureCounter : ComponentExposureFinishedCallback {
    public int Count;
    public ExposureCounter(Controller c) : base(c) { }
    public override void callback() { Count++; }
  }

  class AnalogCounter : ComponentAnalogGainFinishedCallback {
    public int Count;
    public AnalogCounter(Controller c) : base(c) { }
    public override void callback() { Count++; }
  }

  class DigitalCounter : ComponentDigitalGainFinishedCallback {
    public int Count;
    public DigitalCounter(Controller c) : base(c) { }
    public override void callback() { Count++; }
  }

  /// <summary>
  /// Seen keeps the average, exposure time and gain from every processing callback in arrival
  /// order, so Seen[0] is the first measured frame and Seen[^1] the last.
  /// </summary>
  class Recorder : ProcessingBrightnessCallback {
    public readonly List<(byte average, double exposure, double gain)> Seen = new List<(byte, double, double)>();
    public Recorder(Controller c) : base(c) { }
    public override void callback(peak_afl_process_data_brightness data) { Seen.Add((data.average, data.exposureTime, data.gain)); }
  }

  /// <summary>
  /// Processes one camera frame per pass and returns the 1-based number of the first frame after
  /// which manager.Status() is false, or -1 if it is still true after max frames. For example, a
  /// result of 4 means frames 1 to 3 left it true and frame 4 turned it false.
  /// </summary>
  private int RunUntilFinished(int max = 20) {
    for (int i = 1; i <= max; i++) {
      using (peak.ipl.Image image = camera.Image())
        manager.Process(image);
      if (!manager.Status())
        return i;
    }
    return -1;
  }

  [Fact]
  public void ADarkSceneIsBroughtToTargetOnce() {
    using (var finished = new Counter(controller))
    using (var exposure = new ExposureCounter(controller))
    using (var analog = new AnalogCounter(controller))
    using (var seen = new Recorder(controller)) {
      controller.SetMode(Once);
      Assert.True(manager.Status());
      Assert.True(RunUntilFinished() > 0);
      // Three more frames after finishing check that once mode has switched itself off and that no
      // callback fires again.
      for (int i = 0; i < 3; i++)
        using (peak.ipl.Image image = camera.Image())
          manager.Process(image);
      Assert.Equal((Finished, peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_OFF), (controller.Status(), controller.GetMode()));
      Assert.InRange(controller.GetLastAutoAverage(), 126, 130);
      // Finished and the exposure component each fired exactly once, and analog gain was never
      // needed.
      Assert.Equal((1, 1, 0), (finished.Count, exposure.Count, analog.Count));
      Assert.Equal(Finished, controller.BrightnessComponentStatus(Exposure));
      Assert.Equal(peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_OFF, controller.BrightnessComponentStatus(Analog));
      // The first measured frame had an average of 20 at an exposure of 6400, and the last
      // recorded exposure matches the value left in the node map.
      Assert.Equal((20, 6400.0), (seen.Seen[0].average, seen.Seen[0].exposure));
      Assert.Equal(camera.NodeMap.Get("ExposureTime"), seen.Seen[^1].exposure);
    }
  }

  [Fact]
  public void ExposureAtItsLimitHandsOverToGain() {
    using (var analog = new AnalogCounter(controller))
    using (var digital = new DigitalCounter(controller))
    using (var limit = new peak_afl_double_limit { min = 20, max = 2000 }) {
      // With exposure capped at 2000, the rest of the brightening has to come from analog gain,
      // which ends near 3.2; digital gain stays at 1 and its callback never fires.
      controller.SetExposureLimit(limit);
      controller.SetMode(Once);
      Assert.True(RunUntilFinished() > 0);
      Assert.Equal(2000, camera.NodeMap.Get("ExposureTime"));
      Assert.InRange(camera.NodeMap.Get("AnalogGain"), 3.1, 3.3);
      Assert.Equal(1, camera.NodeMap.Get("DigitalGain"));
      Assert.Equal((1, 0), (analog.Count, digital.Count));
    }
  }

  [Fact]
  public void ABrightSceneLowersGainBeforeExposure() {
    // A bright scene with digital gain preset to 4 is expected to keep exposure at 1000 while
    // digital gain drops to about 2.5.
    camera.Scene = new[] { 0.05, 0.05, 0.05 };
    camera.NodeMap.Set("DigitalGain", 4);
    controller.SetMode(Once);
    Assert.True(RunUntilFinished() > 0);
    Assert.Equal(1000.0, camera.NodeMap.Get("ExposureTime"));
    Assert.InRange(camera.NodeMap.Get("DigitalGain"), 2.5, 2.6);
  }

  [Fact]
  public void HostGainIsDrivenOnceTheCameraGainsAreAtTheirLimits() {
    using (var gain = new peak.ipl.Gain())
    using (var exposure = new peak_afl_double_limit { min = 20, max = 1000 })
    using (var total = new peak_afl_double_limit { min = 1, max = 1 }) {
      // The same host gain object is read by the simulated camera and driven by the manager. With
      // combined camera gain pinned to 1 and exposure capped at 1000, only its Master value can
      // rise, and it ends near 6.4.
      camera.HostGain = gain;
      manager.SetGainIPL(gain);
      controller.SetExposureLimit(exposure);
      controller.SetGainCombinedLimit(total);
      controller.SetMode(Once);
      Assert.True(RunUntilFinished() > 0);
      Assert.Equal((1.0, 1.0), (camera.NodeMap.Get("AnalogGain"), camera.NodeMap.Get("DigitalGain")));
      Assert.InRange(gain.Master, 6.3, 6.5);
    }
  }

  [Fact]
  public void SkipFramesAreNotMeasuredAfterAChange() {
    using (var seen = new Recorder(controller)) {
      controller.SetSkipFrames(2);
      controller.SetMode(Once);
      // Four frames are processed but only two are reported, so the other two are the skipped
      // frames.
      Assert.Equal(4, RunUntilFinished());
      Assert.Equal(2, seen.Seen.Count);
    }
  }

  [Fact]
  public void ContinuousModeRestartsOnlyPastToleranceAndHysteresis() {
    controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS);
    controller.SetHysteresis(10);
    Assert.True(RunUntilFinished() > 0);
    Assert.Equal(Finished, controller.Status());
    double settled = camera.NodeMap.Get("ExposureTime");
    // After settling, a scene of 0.021 ends the run after one frame with exposure unchanged. A
    // scene of 0.03 needs more than one frame and lowers exposure, and the mode stays continuous
    // throughout.
    camera.Scene = new[] { 0.021, 0.021, 0.021 };
    Assert.Equal(1, RunUntilFinished());
    Assert.Equal(settled, camera.NodeMap.Get("ExposureTime"));
    camera.Scene = new[] { 0.03, 0.03, 0.03 };
    Assert.True(RunUntilFinished() > 1);
    Assert.True(camera.NodeMap.Get("ExposureTime") < settled);
    Assert.Equal(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS, controller.GetMode());
  }

  [Fact]
  public void TheAlgorithmAndTheROIDecideWhatIsMeasured() {
    // A 32 by 32 Mono8 frame whose first 512 bytes (the top 16 rows) are 0 and whose last 512 are
    // 200, so the mean is 100 and the 90th percentile is 200.
    byte[] pixels = new byte[32 * 32];
    for (int i = pixels.Length / 2; i < pixels.Length; i++)
      pixels[i] = 200;
    controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS);
    using (var image = new peak.ipl.Image(32, 32, peak.ipl.PixelFormatName.Mono8, pixels)) {
      manager.Process(image);
      Assert.Equal(100, controller.GetLastAutoAverage());
      controller.SetBrightnessAlgorithm(peak_afl_controller_brightness_algorithm.PEAK_AFL_CONTROLLER_BRIGHTNESS_ALGORITHM_PERCENTILE);
      controller.SetAutoPercentile(90);
      manager.Process(image);
      Assert.Equal(200, controller.GetLastAutoAverage());
      // x and y stay at 0, so this ROI covers only the top 16 rows, which are all zeros, and the
      // percentile there is 0.
      using (var roi = new peak_afl_rectangle { width = 32, height = 16 })
        controller.SetROI(roi);
      manager.Process(image);
      Assert.Equal(0, controller.GetLastAutoAverage());
    }
    byte[] framed = new byte[32 * 32];
    // A 16 by 16 block of 90 in rows and columns 8 to 23 on a zero frame. The center preset
    // replaces the earlier ROI and, under the mean algorithm, measures only the 90s.
    for (int y = 8; y < 24; y++)
      for (int x = 8; x < 24; x++)
        framed[y * 32 + x] = 90;
    controller.SetBrightnessAlgorithm(peak_afl_controller_brightness_algorithm.PEAK_AFL_CONTROLLER_BRIGHTNESS_ALGORITHM_MEAN);
    controller.SetROIPreset(peak_afl_roi_preset.PEAK_AFL_ROI_PRESET_CENTER);
    using (var image = new peak.ipl.Image(32, 32, peak.ipl.PixelFormatName.Mono8, framed))
      manager.Process(image);
    Assert.Equal(90, controller.GetLastAutoAverage());
  }

  [Fact]
  public void AnotherPixelFormatAndAnROIOutsideTheImageAreRefused() {
    controller.SetMode(Once);
    // A pixel format given by a raw number fails with an invalid parameter status, and so does the
    // next frame once this ROI is set.
    using (var image = new peak.ipl.Image(4, 4, (peak.ipl.PixelFormatName)7, new byte[16]))
      Throws(peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER, () => manager.Process(image));
    using (var roi = new peak_afl_rectangle { x = 20, width = 16, height = 16 })
      controller.SetROI(roi);
    using (peak.ipl.Image image = camera.Image())
      Throws(peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER, () => manager.Process(image));
  }

  /// <summary>
  /// Signature of the plain function pointer that the flat callback API calls with the context it
  /// was registered with.
  /// </summary>
  delegate void Notify(IntPtr context);

  [Fact]
  public void FlatCallbacksCallTheFunctionWithItsContext() {
    var contexts = new List<IntPtr>();
    Notify notify = context => contexts.Add(context);
    IntPtr fn = Marshal.GetFunctionPointerForDelegate(notify);
    // slot is a pointer-sized buffer that serves as the out parameter of both create calls, and
    // its value is read right after each one.
    IntPtr slot = Alloc(IntPtr.Size);
    var ok = peak_afl_status.PEAK_AFL_STATUS_SUCCESS;
    Assert.Equal(ok, soldevik_afl.peak_afl_AutoFeatureManager_Create(new SWIGTYPE_p_p_void(slot, false), new SWIGTYPE_p_PEAK_NODE_MAP_HANDLE(peak.core.NodeMap.getCPtr(camera.NodeMap).Handle, false)));
    var flatManager = new SWIGTYPE_p_void(Marshal.ReadIntPtr(slot), false);
    Assert.Equal(ok, soldevik_afl.peak_afl_AutoFeatureManager_CreateController(flatManager, new SWIGTYPE_p_p_void(slot, false), peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_BRIGHTNESS));
    var flat = new SWIGTYPE_p_void(Marshal.ReadIntPtr(slot), false);
    // Contexts 11 and 22 only tell the two registrations apart; the assert below expects the
    // finished callback's context first, then the exposure component's.
    Assert.Equal(ok, soldevik_afl.peak_afl_AutoController_Callback_Set(flat, peak_afl_callback_type.PEAK_AFL_CALLBACK_TYPE_FINISHED, new SWIGTYPE_p_void(fn, false), new SWIGTYPE_p_void((IntPtr)11, false)));
    Assert.Equal(ok, soldevik_afl.peak_afl_AutoController_BrightnessComponent_Callback_Set(flat, Exposure, peak_afl_callback_type.PEAK_AFL_CALLBACK_TYPE_FINISHED, new SWIGTYPE_p_void(fn, false), new SWIGTYPE_p_void((IntPtr)22, false)));
    Assert.Equal(ok, soldevik_afl.peak_afl_AutoController_Mode_Set(flat, Once));
    for (int i = 0; i < 3; i++)
      using (peak.ipl.Image image = camera.Image())
        Assert.Equal(ok, soldevik_afl.peak_afl_AutoFeatureManager_Process(flatManager, new SWIGTYPE_p_PEAK_IPL_IMAGE_HANDLE(peak.ipl.Image.getCPtr(image).Handle, false)));
    Assert.Equal(new[] { (IntPtr)11, (IntPtr)22 }, contexts);
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER, soldevik_afl.peak_afl_AutoFeatureManager_Process(flatManager, null));
    Assert.Equal(ok, soldevik_afl.peak_afl_AutoFeatureManager_Destroy(flatManager));
    // Keeps the delegate alive to the end of the test, because the native side holds only its
    // function pointer.
    GC.KeepAlive(notify);
  }

  public override void Dispose() {
    controller.Dispose();
    manager.Dispose();
    camera.NodeMap.Dispose();
    base.Dispose();
  }
}
