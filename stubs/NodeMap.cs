// Stand-in for the camera SDK's core node map, which cannot be had here. It keeps a camera's
// numeric features in native memory laid out as stubs/native/camera.h says, so that the native
// stand-in of the auto-feature library reads and moves them through the pointer getCPtr hands over.
namespace peak.core {

using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Named numeric features, each with a value and a range: ExposureTime (microseconds), AnalogGain,
/// DigitalGain, BalanceRatioRed, BalanceRatioBlue and FocusStepper.
/// </summary>
public class NodeMap : IDisposable {
  const int NameSize = 32, FeatureSize = NameSize + 4 * sizeof(double), MaxFeatures = 8;
  private IntPtr block;

  public NodeMap(bool focusStepper = true, bool balanceRatios = true) {
    block = Marshal.AllocHGlobal(8 + FeatureSize * MaxFeatures);
    Marshal.WriteInt32(block, 0);
    Add("ExposureTime", 1000, 20, 100000, 1);
    Add("AnalogGain", 1, 1, 8, 0.01);
    Add("DigitalGain", 1, 1, 4, 0.01);
    if (balanceRatios) {
      Add("BalanceRatioRed", 1, 0.25, 4, 0.01);
      Add("BalanceRatioBlue", 1, 0.25, 4, 0.01);
    }
    if (focusStepper)
      Add("FocusStepper", 0, 0, 1000, 1);
  }

  public static HandleRef getCPtr(NodeMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : new HandleRef(obj, obj.block);
  }

  public bool Has(string name) {
    return Find(name) != IntPtr.Zero;
  }

  public double Get(string name) {
    return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Feature(name), NameSize));
  }

  public double Min(string name) {
    return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Feature(name), NameSize + 8));
  }

  public double Max(string name) {
    return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(Feature(name), NameSize + 16));
  }

  /// <summary>
  /// Sets a feature as the camera would: a value outside its range is refused.
  /// </summary>
  public void Set(string name, double value) {
    if (value < Min(name) || value > Max(name))
      throw new ArgumentOutOfRangeException(nameof(value), name + " out of range");
    Marshal.WriteInt64(Feature(name), NameSize, BitConverter.DoubleToInt64Bits(value));
  }

  private void Add(string name, double value, double min, double max, double inc) {
    int count = Marshal.ReadInt32(block);
    IntPtr f = block + 8 + count * FeatureSize;
    byte[] bytes = new byte[NameSize];
    Encoding.ASCII.GetBytes(name, 0, name.Length, bytes, 0);
    Marshal.Copy(bytes, 0, f, NameSize);
    double[] values = { value, min, max, inc };
    Marshal.Copy(values, 0, f + NameSize, 4);
    Marshal.WriteInt32(block, count + 1);
  }

  private IntPtr Find(string name) {
    int count = Marshal.ReadInt32(block);
    for (int i = 0; i < count; i++) {
      IntPtr f = block + 8 + i * FeatureSize;
      if (Marshal.PtrToStringAnsi(f) == name)
        return f;
    }
    return IntPtr.Zero;
  }

  private IntPtr Feature(string name) {
    IntPtr f = Find(name);
    if (f == IntPtr.Zero)
      throw new ArgumentException("no feature " + name, nameof(name));
    return f;
  }

  ~NodeMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    if (block != IntPtr.Zero) {
      Marshal.FreeHGlobal(block);
      block = IntPtr.Zero;
    }
  }
}

}
