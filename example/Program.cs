// The library's start: auto brightness on a simulated camera. The program plays the camera: each
// image's brightness follows the node map's exposure time and gains, which the controller moves.
using System;
using peak.afl;

Library.Init();
using (peak.afl.library.Version_t version = Library.Version())
  Console.WriteLine("soldevik_afl " + version.ToString());

const double sceneBrightnessPerMicrosecond = 0.02;
using (var nodeMap = new peak.core.NodeMap())
using (var manager = new Manager(nodeMap))
using (Controller brightness = manager.CreateController(peak_afl_controllerType.PEAK_AFL_CONTROLLER_TYPE_BRIGHTNESS)) {
  brightness.SetMode(peak_afl_controller_automode.PEAK_AFL_CONTROLLER_AUTOMODE_ONCE);
  for (int frame = 1; brightness.Status() == peak_afl_controller_status.PEAK_AFL_CONTROLLER_STATUS_IN_PROGRESS && frame <= 50; frame++) {
    double level = sceneBrightnessPerMicrosecond * nodeMap.Get("ExposureTime") * nodeMap.Get("AnalogGain") * nodeMap.Get("DigitalGain");
    byte[] pixels = new byte[64 * 48];
    Array.Fill(pixels, (byte)Math.Min(255, Math.Round(level)));
    using (var image = new peak.ipl.Image(64, 48, peak.ipl.PixelFormatName.Mono8, pixels))
      manager.Process(image);
    Console.WriteLine($"frame {frame}: average {brightness.GetLastAutoAverage()}, exposure {nodeMap.Get("ExposureTime")} us, gain {nodeMap.Get("AnalogGain") * nodeMap.Get("DigitalGain")}");
  }
  Console.WriteLine("auto brightness " + brightness.Status());
}
Library.Exit();
