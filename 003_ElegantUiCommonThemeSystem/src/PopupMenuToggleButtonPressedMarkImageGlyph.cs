/*
 * Draws the check mark of a pressed toggle item in a popup menu. The base class holds the drawing
 * logic and the size, while its two subclasses only pick the theme state and the fallback bitmap.
 * With a MENU theme handle, left-to-right controls get the mark drawn straight onto the target.
 * Right-to-left controls get it drawn into an offscreen 32-bit GDI bitmap that is mirrored
 * horizontally before being copied in.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elegant.Ui.Properties;

namespace Elegant.Ui.Common.Theme.System
{
    [Serializable]
    public abstract class PopupMenuToggleButtonPressedMarkImageGlyphBase : Glyph
    {
        protected abstract void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control);
        /// <summary>
        /// The MENU theme state passed with the check part, in both the direct path and the
        /// mirrored path.
        /// </summary>
        protected abstract UxThemeState ThemeState { get; }

        public override void Render(global::System.Windows.Forms.Control control, Graphics g, Rectangle bounds, bool rtlCorrection)
        {
            IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(control, "MENU");
            if (themeHandle != IntPtr.Zero)
            {
                if (control.RightToLeft != RightToLeft.Yes)
                {
                    UxThemeUtilities.DrawThemeBackground(themeHandle, g, Convert.ToInt32(UxThemePart.MenuPopupCheck), Convert.ToInt32(ThemeState), Control.RectangleToWindowfulParent(control, bounds));
                }
                else
                {
                    // Describes a bounds-sized, uncompressed, 32-bits-per-pixel DIB; a positive
                    // height makes it bottom-up.
                    WinApi.BITMAPINFO bmi = new WinApi.BITMAPINFO();
                    bmi.biSize = Marshal.SizeOf(bmi);
                    bmi.biWidth = bounds.Width;
                    bmi.biHeight = bounds.Height;
                    bmi.biPlanes = 1;
                    bmi.biBitCount = 32;
                    bmi.biCompression = WinApi.BI_RGB;
                    bmi.biSizeImage = bounds.Width * bounds.Height;

                    // A screen DC used only as the reference device for creating the DIB section
                    // and the memory DC; it is released in the outer finally.
                    IntPtr hdc = WinApi.GetDC(IntPtr.Zero);
                    try
                    {
                        IntPtr pixels;
                        IntPtr hBitmap = WinApi.CreateDIBSection(hdc, bmi, WinApi.DIB_RGB_COLORS, out pixels, IntPtr.Zero, 0);
                        IntPtr mdc = WinApi.CreateCompatibleDC(hdc);
                        // Selecting the DIB into the memory DC lets both BitBlt and theme drawing
                        // target it. The previous object is kept so it can be selected back in
                        // before cleanup.
                        IntPtr old = WinApi.SelectObject(mdc, hBitmap);

                        try
                        {
                            Rectangle wbounds = Control.RectangleToWindowfulParent(control, bounds);
                            IntPtr g_hdc = g.GetHdc();
                            // XORs (SRCINVERT) the target's current pixels at the window-relative
                            // position into the offscreen bitmap.
                            WinApi.BitBlt(mdc, 0, 0, wbounds.Width, wbounds.Height,
                                          g_hdc, wbounds.X, wbounds.Y,
                                          WinApi.TernaryRasterOperations.SRCINVERT);
                            // The theme part is drawn at the bitmap's origin, sized to the
                            // window-relative rectangle.
                            WinApi.RECT theBounds = new WinApi.RECT(new Rectangle(Point.Empty, wbounds.Size));
                            UxThemeUtilities.DrawThemeBackground(themeHandle, mdc, Convert.ToInt32(UxThemePart.MenuPopupCheck), Convert.ToInt32(ThemeState), ref theBounds, ref theBounds);
                            // Released before g.DrawImage below, because the Graphics cannot draw
                            // while its HDC is held.
                            g.ReleaseHdc(g_hdc);

                            using (Bitmap result = Image.FromHbitmap(hBitmap))
                            {
                                // Mirroring left to right gives the mark its right-to-left
                                // orientation.
                                result.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                g.DrawImage(result, bounds);
                            }
                        }
                        finally
                        {
                            // The old object is restored first, because GDI must not delete a
                            // bitmap that is still selected into a DC.
                            WinApi.SelectObject(mdc, old);
                            WinApi.DeleteObject(hBitmap);
                            WinApi.DeleteDC(mdc);
                        }
                    }
                    finally
                    {
                        WinApi.ReleaseDC(IntPtr.Zero, hdc);
                    }
                }
            }
            else
            {
                RenderNonThemed(g, bounds, control);
            }
        }

        public override Size DesiredSize
        {
            get
            {
                // Measured on the invisible dummy window, so the result does not depend on any
                // particular control.
                IntPtr themeHandle = UxThemeHandleCache.GetThemeHandle(Control.InvisibleDummyWindow, "MENU");
                if (themeHandle != IntPtr.Zero)
                {
                    using (Graphics g = Control.InvisibleDummyWindow.CreateGraphics())
                    {
                        Size result = UxThemeUtilities.GetThemePartSize(themeHandle, g, UxThemePart.MenuPopupCheck, default(UxThemeState));
                        // Divides the theme size by the scale factor: a 22x22 part at a factor of
                        // 1.25 becomes 17.6, which rounds to 18x18. At a factor of 1 or below, the
                        // size is left unchanged.
                        if (Control.ScaleFactor.Width > 1 && SystemInfo.IsWindowsXPOrHigher)
                        {
                            result.Width = (int)Math.Round(result.Width / Control.ScaleFactor.Width);
                            result.Height = (int)Math.Round(result.Height / Control.ScaleFactor.Height);
                        }
                        return result;
                    }
                }
                // Without a theme, the disabled checkmark bitmap's size serves both subclasses.
                return Resources.CheckmarkDisabled.Size;
            }
        }
    }

    [Serializable]
    public class PopupMenuToggleButtonPressedMarkImageDisabledGlyph : PopupMenuToggleButtonPressedMarkImageGlyphBase
    {
        protected override void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control)
        {
            g.DrawImage(Resources.CheckmarkDisabled, bounds.Location);
        }

        protected override UxThemeState ThemeState
        {
            get
            {
                return UxThemeState.CheckBgDisabled;
            }
        }
    }

    [Serializable]
    public class PopupMenuToggleButtonPressedMarkImageNormalGlyph : PopupMenuToggleButtonPressedMarkImageGlyphBase
    {
        protected override void RenderNonThemed(Graphics g, Rectangle bounds, global::System.Windows.Forms.Control control)
        {
            g.DrawImage(Resources.Checkmark, bounds.Location);
        }

        protected override UxThemeState ThemeState
        {
            get
            {
                return UxThemeState.CheckBgNormal;
            }
        }
    }
}
