using System;
using System.Drawing;

/// <summary>
/// Scales sizes and images given for 96 DPI to the DPI of the screen.
/// </summary>
public static class DpiService
{
  private static float _dpi = 0;

  private static float Dpi
  {
    get
    {
      if (_dpi == 0)
        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
          _dpi = g.DpiX;
      return _dpi;
    }
  }

  public static int DpiScaledValue(int value)
  {
    return (int)(value * Dpi / 96);
  }

  /// <summary>
  /// Loads the image from the named file. No name gives null, which the rows read as "no button".
  /// </summary>
  public static Image DpiScaledImage(string name)
  {
    if (string.IsNullOrEmpty(name))
      return null;
    return DpiScaledImage(Image.FromFile(name));
  }

  public static Image DpiScaledImage(Image image)
  {
    if (image == null || Dpi == 96)
      return image;
    return new Bitmap(image, DpiScaledValue(image.Width), DpiScaledValue(image.Height));
  }
}
