/*
 * Builds region-mask glyphs for the top-left and top-right corners of a form frame's top border
 * from the themed active window caption. GetRegionMaskGlyph renders the caption part into a
 * bitmap, splits it into left and right halves wrapped as TextureGlyph objects, and keeps both
 * until the WINDOW theme handle changes. Without theme data, or when the part has no size, the
 * corner properties return null. Dispose releases the cached halves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace Elegant.Ui.Common.Theme.System
{
  [Serializable]
  public class SystemFormFrameTopBorderSkin : FormFrameTopBorderSkin
  {
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (_LeftRegionMaskGlyph != null)
        {
          _LeftRegionMaskGlyph.Dispose();
          _LeftRegionMaskGlyph = null;
        }

        if (_RightRegionMaskGlyph != null)
        {
          _RightRegionMaskGlyph.Dispose();
          _RightRegionMaskGlyph = null;
        }
      }
      base.Dispose(disposing);
    }

    public override Glyph TopLeftCornerRegionMaskGlyph
    {
      get
      {
        return GetRegionMaskGlyph(true);
      }
    }

    public override Glyph TopRightCornerRegionMaskGlyph
    {
      get
      {
        return GetRegionMaskGlyph(false);
      }
    }

    private Glyph GetRegionMaskGlyph(bool left)
    {
      // The theme handle comes from the shared invisible window, so the result does not depend on
      // which form asks.
      IntPtr windowThemeHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow.Handle, "WINDOW");
      if (windowThemeHandle == IntPtr.Zero)
      {
        return null;
      }

      // If the handle matches the last build, the cached halves are reused. These are null if that
      // build found an empty part size.
      if (windowThemeHandle == _windowThemeHandleCache)
      {
        if (!left)
          return _RightRegionMaskGlyph;
        return _LeftRegionMaskGlyph;
      }

      // The handle is stored before building. An empty part size below therefore still counts as
      // built for this handle, and later calls return null without measuring again.
      _windowThemeHandleCache = windowThemeHandle;

      if (_LeftRegionMaskGlyph != null)
      {
        _LeftRegionMaskGlyph.Dispose();
        _LeftRegionMaskGlyph = null;
      }

      if (_RightRegionMaskGlyph != null)
      {
        _RightRegionMaskGlyph.Dispose();
        _RightRegionMaskGlyph = null;
      }

      // Only the active caption element is rendered, so both masks come from the active caption
      // image.
      VisualStyleRenderer r = new VisualStyleRenderer(VisualStyleElement.Window.Caption.Active);

      Size partSize;
      using (Graphics g = Control.InvisibleDummyWindow.CreateGraphics())
      {
        partSize = r.GetPartSize(g, ThemeSizeType.True);
      }

      if (partSize == Size.Empty)
      {
        return null;
      }

      using (Bitmap temp = new Bitmap(partSize.Width, partSize.Height))
      {
        using (Graphics g = Graphics.FromImage(temp))
        {
          r.DrawBackground(g, new Rectangle(Point.Empty, partSize));
        }

        // For an odd width the right half gets the extra pixel: a part 31 wide gives a 15-pixel
        // left image and a 16-pixel right image copied from x 15. The left copy draws the whole
        // temporary bitmap at the origin and is clipped by its smaller target.
        Bitmap leftImage = new Bitmap(partSize.Width / 2, partSize.Height);
        using (Graphics g = Graphics.FromImage(leftImage))
        {
          g.DrawImage(temp, Point.Empty);
        }
        _LeftRegionMaskGlyph = new TextureGlyph("", Padding.Empty, leftImage);

        Bitmap rightImage = new Bitmap(partSize.Width - partSize.Width / 2, partSize.Height);
        using (Graphics g = Graphics.FromImage(rightImage))
        {
          g.DrawImage(temp, new Rectangle(Point.Empty, rightImage.Size), new Rectangle(partSize.Width - rightImage.Width, 0, rightImage.Width, rightImage.Height), GraphicsUnit.Pixel);
        }
        _RightRegionMaskGlyph = new TextureGlyph("", Padding.Empty, rightImage);
      }

      if (!left)
        return _RightRegionMaskGlyph;
      return _LeftRegionMaskGlyph;
    }

    [NonSerialized]
    private IntPtr _windowThemeHandleCache;

    private TextureGlyph _LeftRegionMaskGlyph;
    private TextureGlyph _RightRegionMaskGlyph;
  }
}
