/*
 * Runs autofocus searches against a simulated camera and checks where each one stops. LensImage
 * renders a checkerboard whose contrast depends on the camera's current FocusStepper value. Search
 * feeds such frames to the manager until its status turns false. Each test steers the outcome
 * through sharpLeft, sharpRight and the controller's settings. The constructor gives every test
 * its own manager and autofocus controller on that camera, and Dispose releases the controller,
 * the manager and the node map in that order before the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using peak.afl;
using Xunit;

public class FocusTests : LibraryScope {
  const peak_afl_controller_automode Once = peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_ONCE;

  private readonly SimulatedCamera camera = new SimulatedCamera();
  private readonly Manager manager;
  private readonly Controller controller;
  /// <summary>Where the simulated lens is sharpest, for the left and the right half of the image.</summary>
  private int sharpLeft = 600, sharpRight = 600;

  public FocusTests() {
    manager = new Manager(camera.NodeMap);
    controller = manager.CreateController(peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_AUTOFOCUS);
  }

  class Counter : FinishedCallback {
    public int Count;
    public Counter(Controller c) : base(c) { }
    public override void callback() { Count++; }
  }

  /// <summary>
  /// Records each reported focus position in call order, so a test can check the first and last
  /// steps of a search.
  /// </summary>
  class Steps : ProcessDataCallback {
    public readonly List<int> Positions = new List<int>();
    public Steps(Controller c) : base(c) { }
    public override void callback(int focus, int sharpness) { Positions.Add(focus); }
  }

  class Recorder : ProcessingFocusCallback {
    public readonly List<(int focus, int sharpness)> Seen = new List<(int, int)>();
    public Recorder(Controller c) : base(c) { }
    public override void callback(peak_afl_process_data_focus d) { Seen.Add((d.focusValue, d.sharpnessValue)); }
  }

  /// <summary>A checkerboard whose contrast falls as the stepper moves away from the sharp position.</summary>
  private peak.ipl.Image LensImage() {
    // Contrast is 100 at the sharp position and halves 100 steps away. At stepper 700 with
    // sharpLeft 600 it is 100 / 2 = 50, so left-half pixels become 178 or 78 rather than 228 or
    // 28.
    int position = (int)camera.NodeMap.Get("FocusStepper");
    byte[] pixels = new byte[32 * 32];
    for (int y = 0; y < 32; y++)
      for (int x = 0; x < 32; x++) {
        double contrast = 100 / (1 + Math.Abs(position - (x < 16 ? sharpLeft : sharpRight)) / 100.0);
        pixels[y * 32 + x] = (byte)(128 + ((x / 4 + y / 4) % 2 == 0 ? contrast : -contrast));
      }
    return new peak.ipl.Image(32, 32, peak.ipl.PixelFormatName.Mono8, pixels);
  }

  /// <summary>
  /// Returns the number of frames processed up to and including the one after which the manager
  /// reported false, or -1 if that did not happen within max frames.
  /// </summary>
  private int Search(int max = 200) {
    for (int i = 1; i <= max; i++) {
      using (peak.ipl.Image image = LensImage())
        manager.Process(image);
      if (!manager.Status())
        return i;
    }
    return -1;
  }

  [Fact]
  public void TheSearchEndsOnTheSharpestPosition() {
    using (var finished = new Counter(controller))
    using (var steps = new Steps(controller))
    using (var seen = new Recorder(controller)) {
      controller.SetMode(Once);
      Assert.True(Search() > 0);
      Assert.Equal(600, camera.NodeMap.Get("FocusStepper"));
      Assert.Equal((peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_FINISHED, peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_OFF), (controller.Status(), controller.GetMode()));
      Assert.Equal(1, finished.Count);
      // The second report is stepper 0 and the last is 1000, the ends of the default limit, so the
      // search spans the whole range.
      Assert.Equal(0, steps.Positions[1]);
      Assert.Equal(1000, steps.Positions[^1]);
      Assert.Equal(steps.Positions, seen.Seen.ConvertAll(s => s.focus));
      Assert.Equal(seen.Seen.Max(s => s.sharpness), seen.Seen.Find(s => s.focus == 600).sharpness);
    }
  }

  [Fact]
  public void HillClimbingFindsTheTopWithEachSharpnessMeasure() {
    sharpLeft = sharpRight = 437;
    controller.SetAlgorithm(peak_afl_controller_algorithm.PEAK_AFL_CONTROLLER_ALGORITHM_HILL_CLIMBING);
    using (std.ControllerSharpnessAlgorithmList measures = controller.GetSharpnessAlgorithmList())
      for (int i = 0; i < measures.Count; i++) {
        camera.NodeMap.Set("FocusStepper", 0);
        controller.SetSharpnessAlgorithm(measures[i]);
        controller.SetMode(Once);
        Assert.InRange(Search(), 2, 60);
        Assert.Equal(437, camera.NodeMap.Get("FocusStepper"));
      }
  }

  delegate void Data(int focus, int sharpness, IntPtr context);

  [Fact]
  public void ASearchConfinedByLimitEndsInsideItWithSkipFramesHonoured() {
    var positions = new List<int>();
    Data data = (focus, sharpness, context) => { if (context == (IntPtr)5) positions.Add(focus); };
    // The wrapper's handle points at the flat controller handle. That handle is read out so the
    // callback can be registered through the flat API with context 5.
    var flat = new SWIGTYPE_p_void(Marshal.ReadIntPtr(Controller.getCPtr(controller).Handle), false);
    Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_SUCCESS, soldevik_afl.peak_afl_AutoController_Callback_Set(flat, peak_afl_callback_type.PEAK_AFL_CALLBACK_TYPE_PROCESSING_DATA,
      new SWIGTYPE_p_void(Marshal.GetFunctionPointerForDelegate(data), false), new SWIGTYPE_p_void((IntPtr)5, false)));
    using (var limit = new peak_afl_controller_limit { min = 100, max = 300 })
      controller.SetLimit(limit);
    controller.SetSkipFrames(1);
    controller.SetMode(Once);
    int images = Search();
    // Sharpness falls with distance from 600, so inside the 100 to 300 limit the best reachable
    // position is 300.
    Assert.Equal(300, camera.NodeMap.Get("FocusStepper"));
    Assert.All(positions.GetRange(1, positions.Count - 1), p => Assert.InRange(p, 100, 300));
    // With one frame skipped between measurements, n reports take 2n - 1 frames, so 4 positions
    // mean 7 frames.
    Assert.Equal(positions.Count * 2 - 1, images);
    // Native code holds only a function pointer to the delegate, so the delegate must stay
    // reachable until the search is over.
    GC.KeepAlive(data);
  }

  [Fact]
  public void WeightedROIsDecideWhichRegionIsFocused() {
    sharpLeft = 200;
    sharpRight = 800;
    // The left half is sharp at 200 and the right half at 800, and the more heavily weighted half
    // decides where the search stops.
    foreach ((uint left, uint right, int expected) in new[] { (10u, 1u, 200), (1u, 10u, 800) }) {
      using (var list = new std.WeightedRectangle()) {
        list.Add(Weighted(0, 0, 16, 32, left));
        list.Add(Weighted(16, 0, 16, 32, right));
        controller.SetWeightedROIs(list);
      }
      controller.SetMode(Once);
      Assert.True(Search() > 0);
      Assert.Equal(expected, camera.NodeMap.Get("FocusStepper"));
    }
  }

  [Fact]
  public void ContinuousFocusSearchesAgainWhenSharpnessFalls() {
    controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS);
    Assert.True(Search() > 0);
    // With nothing changed, the continuous controller reports false after a single frame.
    Assert.Equal(1, Search());
    sharpLeft = sharpRight = 250;
    // Moving the sharp position must start a fresh search of more than one frame that ends at 250.
    Assert.True(Search() > 1);
    Assert.Equal(250, camera.NodeMap.Get("FocusStepper"));
  }

  public override void Dispose() {
    controller.Dispose();
    manager.Dispose();
    camera.NodeMap.Dispose();
    base.Dispose();
  }
}
