// Stand-in for the camera SDK's image processing module, which cannot be had here: an image in
// native memory laid out as stubs/native/camera.h says, read by the native stand-in of the
// auto-feature library through the pointer getCPtr hands over.
namespace peak.ipl {

using System;
using System.Runtime.InteropServices;

public enum PixelFormatName {
  Mono8,
  RGB8
}

/// <summary>
/// Width, height, pixel format and the pixel bytes (one per pixel for Mono8, three for RGB8).
/// </summary>
public class Image : IDisposable {
  private IntPtr block;

  public Image(int width, int height, PixelFormatName format, byte[] pixels) {
    block = Marshal.AllocHGlobal(16 + IntPtr.Size + pixels.Length);
    Marshal.WriteInt32(block, 0, width);
    Marshal.WriteInt32(block, 4, height);
    Marshal.WriteInt32(block, 8, (int)format);
    Marshal.WriteIntPtr(block, 16, block + 16 + IntPtr.Size);
    Marshal.Copy(pixels, 0, block + 16 + IntPtr.Size, pixels.Length);
  }

  public static HandleRef getCPtr(Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : new HandleRef(obj, obj.block);
  }

  ~Image() {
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
