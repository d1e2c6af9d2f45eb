using System;
using System.Runtime.InteropServices;
using peak.afl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the library for one test and stops it after, as a host program does.
/// </summary>
public abstract class LibraryScope : IDisposable {
  protected LibraryScope() {
    Library.Init();
  }

  public virtual void Dispose() {
    foreach (IntPtr p in allocations)
      Marshal.FreeHGlobal(p);
    Library.Exit();
  }

  /// <summary>
  /// Native memory for the flat calls' pointer arguments, freed with the test.
  /// </summary>
  protected IntPtr Alloc(int bytes) {
    IntPtr p = Marshal.AllocHGlobal(bytes);
    Marshal.Copy(new byte[bytes], 0, p, bytes);
    allocations.Add(p);
    return p;
  }

  private readonly System.Collections.Generic.List<IntPtr> allocations = new System.Collections.Generic.List<IntPtr>();

  protected static peak_afl_weighted_rectangle Weighted(uint x, uint y, uint width, uint height, uint weight) {
    var rect = new peak_afl_weighted_rectangle { weight = weight };
    using (var roi = new peak_afl_rectangle { x = x, y = y, width = width, height = height })
      rect.roi = roi;
    return rect;
  }

  protected static void Throws(peak_afl_status status, Action action) {
    ApplicationException e = Assert.Throws<ApplicationException>(action);
    Assert.Contains(peak.afl.error.Exception.translateCode(status), e.Message);
  }
}

/// <summary>
/// A simulated camera: renders a scene as the node map's exposure, gains and balance ratios (and a
/// host Gain) would show it.
/// </summary>
public class SimulatedCamera {
  public readonly peak.core.NodeMap NodeMap;
  public peak.ipl.Gain HostGain;
  /// <summary>Scene brightness per microsecond of exposure, for each colour.</summary>
  public double[] Scene = { 0.02, 0.02, 0.02 };

  public SimulatedCamera(bool focusStepper = true, bool balanceRatios = true) {
    NodeMap = new peak.core.NodeMap(focusStepper, balanceRatios);
  }

  public peak.ipl.Image Image(int width = 32, int height = 32, bool rgb = false) {
    double gain = NodeMap.Get("ExposureTime") * NodeMap.Get("AnalogGain") * NodeMap.Get("DigitalGain") * (HostGain?.Master ?? 1);
    double[] balance = { NodeMap.Has("BalanceRatioRed") ? NodeMap.Get("BalanceRatioRed") : 1, 1, NodeMap.Has("BalanceRatioBlue") ? NodeMap.Get("BalanceRatioBlue") : 1 };
    if (HostGain != null) {
      balance[0] *= HostGain.Red;
      balance[1] *= HostGain.Green;
      balance[2] *= HostGain.Blue;
    }
    int channels = rgb ? 3 : 1;
    byte[] pixels = new byte[width * height * channels];
    for (int i = 0; i < pixels.Length; i++) {
      int c = rgb ? i % 3 : 1;
      pixels[i] = (byte)Math.Min(255, Math.Round(Scene[c] * gain * balance[c]));
    }
    return new peak.ipl.Image(width, height, rgb ? peak.ipl.PixelFormatName.RGB8 : peak.ipl.PixelFormatName.Mono8, pixels);
  }
}
