/*
 * Supplies images cut from one embedded sprite sheet and loads other embedded images and icons.
 * Initialize, which must run before GetIcon(string), cuts seven 80×40 tiles out of the sheet and
 * caches them by page name. Calling Initialize twice throws, because Dictionary.Add rejects
 * duplicate keys. The tile cutter and the resource loaders return null when the embedded resource
 * is missing, and in that case Initialize caches nothing. ImageToGrey builds a greyscale copy of a
 * bitmap while keeping its alpha, and the single instance is created lazily through the nested
 * holder class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

namespace Zaltavex.ExchangeMigratorConsole.Tools
{
  public class ImageHelper
  {
    /// <summary>
    /// Keyed by the page names added in Initialize, and empty until Initialize has run.
    /// </summary>
    private Dictionary<string, Image> m_icons = new Dictionary<string, Image>();

    private ImageHelper()
    {
    }

    public static ImageHelper Instance
    {
      get
      {
        return Nested.instance;
      }
    }

    private Icon CreateIcon(Bitmap img)
    {
      return Icon.FromHandle(img.GetHicon());
    }

    public void Initialize()
    {
      Image img = GetImageFromResources("Zaltavex.ExchangeMigratorConsole.Resources.allicons.png");
      if (img != null)
      {
        // Each GetIcon call reopens the sheet resource and copies one tile from it at the given
        // column and row.
        m_icons.Add("info", GetIcon(9, 2));
        m_icons.Add("source", GetIcon(5, 5));
        m_icons.Add("target", GetIcon(1, 6));
        m_icons.Add("selection", GetIcon(7, 1));
        m_icons.Add("review", GetIcon(9, 1));
        m_icons.Add("migration", GetIcon(3, 3));
        m_icons.Add("summary", GetIcon(3, 6));
        // Only the sheet loaded for the null check is disposed here; each GetIcon call disposes
        // its own copy.
        img.Dispose();
      }
    }

    public Image GetIcon(string name)
    {
      // Throws KeyNotFoundException for any name not added in Initialize, including every name
      // before Initialize has run.
      return m_icons[name];
    }

    public Bitmap GetIcon(int x, int y)
    {
      Image source = GetImageFromResources("Zaltavex.ExchangeMigratorConsole.Resources.allicons.png");

      Bitmap dest = null;
      if (source != null)
      {
        // Columns are 80 pixels apart, and rows start at y*50 + (y-1)*30, which gives 50 for row 1
        // and 80 pixels more for each later row. For example, (9, 2) copies the block at x = 720,
        // y = 130.
        dest = new Bitmap(80, 40, PixelFormat.Format32bppArgb);
        using (Graphics graphics = Graphics.FromImage(dest))
        {
          graphics.DrawImage(
            source,
            new Rectangle(0, 0, 80, 40),
            new Rectangle(x * 80, (y * 50) + ((y - 1) * 30), 80, 40),
            GraphicsUnit.Pixel);
        }
        source.Dispose();
      }

      return dest;
    }

    public static Image GetImageFromResources(string imageName)
    {
      Image retVal = null;

      Assembly myAssembly = Assembly.GetExecutingAssembly();

      if (myAssembly != null)
      {
        // Null when no resource has exactly this manifest name. The stream is not disposed,
        // because a Bitmap needs its source stream to stay open while the image is in use.
        Stream imageStream = myAssembly.GetManifestResourceStream(imageName);

        if (imageStream != null)
        {
          retVal = new Bitmap(imageStream);
        }
      }

      return retVal;
    }

    public static Icon GetIconFromResources(string iconName)
    {
      Assembly myAssembly = Assembly.GetExecutingAssembly();

      Icon retVal = null;
      if (myAssembly != null)
      {
        Stream imageStream = myAssembly.GetManifestResourceStream(iconName);

        if (imageStream != null)
        {
          retVal = new Icon(imageStream);
          // The icon has read its data, so the stream is no longer needed.
          imageStream.Dispose();
        }
      }

      return retVal;
    }

    public static Bitmap ImageToGrey(Bitmap original)
    {
      Bitmap newbmp = new Bitmap(original.Width, original.Height);

      // Both bitmaps are locked as 32-bit ARGB, so each pixel is four bytes in the order blue,
      // green, red, alpha. Rows are stepped by Stride because it can exceed Width*4.
      BitmapData originalData = original.LockBits(
            new Rectangle(0, 0, original.Width, original.Height),
            ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

      BitmapData newData = newbmp.LockBits(
            new Rectangle(0, 0, original.Width, original.Height),
            ImageLockMode.WriteOnly, newbmp.PixelFormat);

      const int pixelSize = 4;

      unsafe
      {
        for (int y = 0; y < original.Height; y++)
        {
          byte* row = (byte*)originalData.Scan0 + (y * originalData.Stride);
          byte* rowCopy = (byte*)newData.Scan0 + (y * newData.Stride);

          for (int x = 0; x < original.Width; x++)
          {
            // The weights are 0.11 for blue, 0.59 for green and 0.30 for red. For example, B=100,
            // G=200, R=50 gives 11 + 118 + 15 = 144, and because the weights sum to 1, the result
            // stays within a byte.
            byte grayValue = (byte)((row[x * pixelSize] * .11) +
                                    (row[x * pixelSize + 1] * .59) +
                                    (row[x * pixelSize + 2] * .30));

            rowCopy[x * pixelSize] = grayValue;
            rowCopy[x * pixelSize + 1] = grayValue;
            rowCopy[x * pixelSize + 2] = grayValue;
            // Alpha is copied unchanged so transparent areas stay transparent.
            rowCopy[x * pixelSize + 3] = row[x * pixelSize + 3];
          }
        }
      }

      // Both bitmaps must be unlocked before newbmp is used or original is drawn again.
      newbmp.UnlockBits(newData);
      original.UnlockBits(originalData);

      return newbmp;
    }

    private class Nested
    {
      // Explicit static constructor to tell C# compiler
      // not to mark type as beforefieldinit 
      static Nested()
      {
      }

      // ReSharper disable once EmptyConstructor
      public Nested()
      {
      }

      /// <summary>
      /// Created on first access to Nested, which happens through Instance.
      /// </summary>
      internal static readonly ImageHelper instance = new ImageHelper();
    }
  }
}
