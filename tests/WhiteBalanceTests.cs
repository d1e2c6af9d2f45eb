/*
 * Drives the white-balance auto controller against a simulated camera and checks what it produces:
 * balance ratios written to the node map, host gains used when the camera has no ratio nodes,
 * averages taken after colour correction, and rejection of mono images. Each test builds a node
 * map, then a manager over it, then one controller. It sets a mode and feeds RGB frames through
 * Run. The using blocks dispose these objects in reverse order once the assertions have run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using peak.afl;
using Xunit;

public class WhiteBalanceTests : LibraryScope {
  const peak_afl_controllerType Whitebalance = peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_WHITEBALANCE;

  /// <summary>
  /// Counts how many times the controller reports that it has finished.
  /// </summary>
  class Counter : FinishedCallback {
    public int Count;
    public Counter(Controller c) : base(c) { }
    public override void callback() { Count++; }
  }

  /// <summary>
  /// Records, in arrival order, the averages and ratios the controller reports for each frame it
  /// processes.
  /// </summary>
  class Recorder : ProcessingWhitebalanceCallback {
    public readonly List<(byte red, byte green, byte blue, double ratioRed, double ratioBlue)> Seen = new List<(byte, byte, byte, double, double)>();
    public Recorder(Controller c) : base(c) { }
    public override void callback(peak_afl_process_data_whitebalance d) { Seen.Add((d.averageRed, d.averageGreen, d.averageBlue, d.ratioRed, d.ratioBlue)); }
  }

  /// <summary>
  /// Each frame is a fresh RGB image, disposed as soon as Process returns.
  /// </summary>
  private static void Run(Manager manager, SimulatedCamera camera, int frames) {
    for (int i = 0; i < frames; i++)
      using (peak.ipl.Image image = camera.Image(rgb: true))
        manager.Process(image);
  }

  [Fact]
  public void AReddishSceneIsBalancedOnTheNodeMap() {
    var camera = new SimulatedCamera { Scene = new[] { 0.03, 0.02, 0.015 } };
    using (camera.NodeMap)
    using (var manager = new Manager(camera.NodeMap))
    using (Controller controller = manager.CreateController(Whitebalance))
    using (var finished = new Counter(controller))
    using (var seen = new Recorder(controller)) {
      controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_ONCE);
      Run(manager, camera, 4);
      // ONCE mode switches itself to OFF on completion, so later frames leave the results
      // unchanged.
      Assert.Equal((peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_FINISHED, peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_OFF), (controller.Status(), controller.GetMode()));
      Assert.Equal(1, finished.Count);
      // Four frames give only two processing callbacks and a single finish.
      Assert.Equal(2, seen.Seen.Count);
      Assert.Equal(((byte)30, (byte)20, (byte)15), (seen.Seen[0].red, seen.Seen[0].green, seen.Seen[0].blue));
      // The ratios scale red and blue to green: 20/30 ≈ 0.667 and 20/15 ≈ 1.333.
      Assert.Equal(20.0 / 30, camera.NodeMap.Get("BalanceRatioRed"), 3);
      Assert.Equal(20.0 / 15, camera.NodeMap.Get("BalanceRatioBlue"), 3);
      Assert.Equal((camera.NodeMap.Get("BalanceRatioRed"), camera.NodeMap.Get("BalanceRatioBlue")), (seen.Seen[0].ratioRed, seen.Seen[0].ratioBlue));
      // After balancing, 30·(20/30) = 20 and 15·(20/15) = 20, so all three channels match green.
      using (std.AutoAveragesTuple averages = controller.GetLastAutoAverages())
        Assert.Equal(((byte)20, (byte)20, (byte)20), (averages.red, averages.green, averages.blue));
    }
  }

  [Fact]
  public void WithoutBalanceRatiosTheHostGainIsBalanced() {
    var camera = new SimulatedCamera(balanceRatios: false) { Scene = new[] { 0.03, 0.02, 0.015 } };
    using (camera.NodeMap)
    using (var gain = new peak.ipl.Gain())
    using (var manager = new Manager(camera.NodeMap)) {
      // The camera applies the same gain object, so later frames reflect the controller's changes.
      camera.HostGain = gain;
      manager.SetGainIPL(gain);
      using (Controller controller = manager.CreateController(Whitebalance)) {
        controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_ONCE);
        Run(manager, camera, 3);
        Assert.Equal(peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_FINISHED, controller.Status());
      }
      // The gains are relative to the brightest channel: 30/30 = 1, 30/20 = 1.5 and 30/15 = 2.
      // They are read after the controller has been disposed.
      Assert.Equal((1.0, 1.5, 2.0), (Math.Round(gain.Red, 3), Math.Round(gain.Green, 3), Math.Round(gain.Blue, 3)));
    }
  }

  [Fact]
  public void AveragesAreMeasuredAfterTheColourCorrection() {
    var camera = new SimulatedCamera { Scene = new[] { 0.03, 0.02, 0.015 } };
    // Three bytes, one per channel, which the flat call fills at offsets 0, 1 and 2.
    IntPtr ccm = Alloc(9 * sizeof(float)), averages = Alloc(3);
    // A row-major permutation matrix that swaps red and blue and leaves green in place.
    Marshal.Copy(new float[] { 0, 0, 1, 0, 1, 0, 1, 0, 0 }, 0, ccm, 9);
    using (camera.NodeMap)
    using (var manager = new Manager(camera.NodeMap))
    using (Controller controller = manager.CreateController(Whitebalance)) {
      manager.SetCCM(new SWIGTYPE_p_std__arrayT_float_9_t(ccm, false));
      controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_CONTINUOUS);
      Run(manager, camera, 1);
      // the wrapper's pointer is a shared-pointer box whose first word is the raw controller
      var flat = new SWIGTYPE_p_void(Marshal.ReadIntPtr(Controller.getCPtr(controller).Handle), false);
      Assert.Equal(peak_afl_status.PEAK_AFL_STATUS_SUCCESS, soldevik_afl.peak_afl_AutoController_GetLastAutoAverages(flat,
        new SWIGTYPE_p_unsigned_char(averages, false), new SWIGTYPE_p_unsigned_char(averages + 1, false), new SWIGTYPE_p_unsigned_char(averages + 2, false)));
      // The swapped averages 15, 20, 30 show that measuring happens after the matrix, so the red
      // ratio becomes 20/15.
      Assert.Equal(new byte[] { 15, 20, 30 }, new[] { Marshal.ReadByte(averages), Marshal.ReadByte(averages, 1), Marshal.ReadByte(averages, 2) });
      Assert.Equal(20.0 / 15, camera.NodeMap.Get("BalanceRatioRed"), 3);
    }
  }

  [Fact]
  public void AMonoImageIsRefused() {
    var camera = new SimulatedCamera();
    using (camera.NodeMap)
    using (var manager = new Manager(camera.NodeMap))
    using (Controller controller = manager.CreateController(Whitebalance))
    using (peak.ipl.Image image = camera.Image()) {
      controller.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_ONCE);
      // The default camera image is not RGB, so Process fails with an invalid-parameter status.
      Throws(peak_afl_status.PEAK_AFL_STATUS_INVALID_PARAMETER, () => manager.Process(image));
    }
  }
}
