// Stand-in for the control library's theming helpers (Elegant.Ui): uxtheme access, Win32 drawing calls and small
// drawing utilities that the theme systems (003, 005) call. uxtheme does not exist here: every theme handle is
// IntPtr.Zero and IsThemed() is false, so the themes' own classic drawing runs. See stubs/Elegant.Ui/README.md.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Elegant.Ui
{
    /// <summary>Theme parts; their values matter only where a real theme handle exists.</summary>
    public enum UxThemePart
    {
        WindowCaption = 1, WP_CAPTION = 1, WindowMaxCaption = 5, WP_CAPTIONMAXIMIZED = 5, LeftBorder = 7, WindowFrameRight = 8,
        BottomBorder = 9, WindowMinimizeButton = 15, WindowMinimizeButtonPart = 15, WindowMaximizeButton = 17,
        WindowCloseButton = 18, WindowCloseButtonPart = 18, WindowRestoreButton = 21, WindowRestoreButtonPart = 21,
        WindowHelpButton = 23,
        MenuPopupBackground = 9, PopupBackground = 9, MenuPopupBorders = 10, PopupBorders = 10, MenuPopupCheck = 11,
        MenuCheckboxPart = 11, MenuCheckboxBackgroundPart = 12, MenuPopupGutter = 13,
        MenuPopupImageBox = 13, MenuPopupItem = 14, MenuPopupItemPart = 14, MenuPopupSeparator = 15, MenuPopupCheckGlyph = 16,
        ArrowPart = 16, NavigationBarButton = 14,
        Button = 1, ButtonPushButton = 1, PushButton = 1, RadioButton = 2, CheckBox = 3, Standard = 1, TooltipStandard = 1,
        StatusGripper = 3, ComboboxTextBox = 4, HorizontalScrollBarTrack = 4, VertThumb = 3, VertUpTrack = 6, VertDownTrack = 7,
        Track = 1, TrackVertical = 2, Thumb = 3, HorzThumbBottom = 4, HorzThumbTop = 5, ThumbVert = 6, ThumbLeft = 7, ThumbRight = 8,
        TABP_PANE = 9, ComboboxDropDownButton = 1,
    }

    /// <summary>Theme states; their values matter only where a real theme handle exists.</summary>
    public enum UxThemeState
    {
        Normal = 1, NormalState = 1, Hot = 2, Pressed = 3, Pushed = 3, Disabled = 4, Active = 1, Inactive = 2,
        FS_ACTIVE = 1, FS_INACTIVE = 2, DropDownDisabled = 2, CheckBgNormal = 2, CheckBgDisabled = 1, GutterPushed = 2,
        GutterBitmap = 3, ComboBoxDropDownArrowNormal = 1, ComboBoxDropDownArrowHovered = 2, ComboBoxDropDownArrowPressed = 3,
        ComboBoxDropDownArrowDisabled = 4, PreviousHorizontalScrollBarTrackNormal = 1, PreviousHorizontalScrollBarTrackHovered = 2,
        PreviousHorizontalScrollBarTrackPressed = 3, TooltipStandardNormal = 1,
        UncheckedNormal = 1, UncheckedHovered = 2, UncheckedPressed = 3, UncheckedDisabled = 4,
        CheckedNormal = 5, CheckedHovered = 6, CheckedPressed = 7, CheckedDisabled = 8,
    }

    /// <summary>Open theme handles per window and theme class: none here, as uxtheme does not exist.</summary>
    public static class UxThemeHandleCache
    {
        public static IntPtr GetThemeHandle(System.Windows.Forms.Control control, string themeClass)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetThemeHandle(IntPtr hwnd, string themeClass)
        {
            return IntPtr.Zero;
        }
    }

    /// <summary>uxtheme drawing. Callers draw only with a theme handle, which is never given here.</summary>
    public static class UxThemeUtilities
    {
        public static bool IsThemed()
        {
            return false;
        }

        public static void DrawThemeBackground(IntPtr hTheme, Graphics graphics, int part, int state, Rectangle bounds)
        {
            throw new NotSupportedException("uxtheme does not exist here.");
        }

        public static void DrawThemeBackground(IntPtr hTheme, IntPtr hdc, int part, int state, ref WinApi.RECT bounds, ref WinApi.RECT clip)
        {
            throw new NotSupportedException("uxtheme does not exist here.");
        }

        public static void DrawThemeBackground(System.Windows.Forms.Control control, IntPtr hTheme, Graphics graphics, int part, int state, Rectangle bounds)
        {
            throw new NotSupportedException("uxtheme does not exist here.");
        }

        public static void DrawThemeBackground(System.Windows.Forms.Control control, IntPtr hTheme, Graphics graphics, int part, int state, Rectangle bounds, bool mirror)
        {
            throw new NotSupportedException("uxtheme does not exist here.");
        }

        public static Size GetThemePartSize(IntPtr hTheme, Graphics graphics, UxThemePart part, UxThemeState state)
        {
            throw new NotSupportedException("uxtheme does not exist here.");
        }
    }

    /// <summary>Win32 drawing calls of gdi32/user32, which exist only on Windows: a call here throws DllNotFoundException.</summary>
    public static class WinApi
    {
        public const int BI_RGB = 0;
        public const int DIB_RGB_COLORS = 0;
        public const uint DFC_BUTTON = 4;
        public const uint DFCS_BUTTONPUSH = 0x10;

        public enum PenStyles { PS_SOLID = 0 }

        [Flags]
        public enum EdgeDraw : uint { BDR_SUNKENOUTER = 2, BDR_SUNKENINNER = 8 }

        [Flags]
        public enum EdgeEnds : uint { BF_LEFT = 1, BF_TOP = 2, BF_RIGHT = 4, BF_BOTTOM = 8 }

        public enum Edges : uint { EDGE_SUNKEN = 10 }

        [Flags]
        public enum BorderFlags : uint { BF_LEFT = 1, BF_TOP = 2, BF_RIGHT = 4, BF_BOTTOM = 8 }

        public enum TernaryRasterOperations : uint { SRCINVERT = 0x00660046 }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left, top, right, bottom;

            public RECT(Rectangle rectangle)
            {
                left = rectangle.Left;
                top = rectangle.Top;
                right = rectangle.Right;
                bottom = rectangle.Bottom;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x, y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct TRIVERTEX
        {
            public int x, y;
            public ushort Red, Green, Blue, Alpha;

            public TRIVERTEX(int x, int y, Color color)
            {
                this.x = x;
                this.y = y;
                Red = (ushort)(color.R << 8);
                Green = (ushort)(color.G << 8);
                Blue = (ushort)(color.B << 8);
                Alpha = (ushort)(color.A << 8);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GRADIENT_RECT
        {
            public int UpperLeft, LowerRight;

            public GRADIENT_RECT(int upperLeft, int lowerRight)
            {
                UpperLeft = upperLeft;
                LowerRight = lowerRight;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public class BITMAPINFO
        {
            public int biSize, biWidth, biHeight;
            public short biPlanes, biBitCount;
            public int biCompression, biSizeImage, biXPelsPerMeter, biYPelsPerMeter, biClrUsed, biClrImportant;
        }

        [DllImport("gdi32.dll")] public static extern IntPtr CreateSolidBrush(int color);
        [DllImport("user32.dll")] public static extern int FillRect(IntPtr hdc, ref RECT rect, IntPtr brush);
        [DllImport("gdi32.dll")] public static extern bool DeleteObject(IntPtr handle);
        [DllImport("gdi32.dll")] public static extern IntPtr SelectObject(IntPtr hdc, IntPtr handle);
        [DllImport("gdi32.dll")] public static extern IntPtr CreatePen(PenStyles style, int width, int color);
        [DllImport("gdi32.dll")] public static extern bool MoveToEx(IntPtr hdc, int x, int y, ref POINT previous);
        [DllImport("gdi32.dll")] public static extern bool LineTo(IntPtr hdc, int x, int y);
        [DllImport("user32.dll")] public static extern bool DrawEdge(IntPtr hdc, ref RECT rect, EdgeDraw edge, EdgeEnds flags);
        [DllImport("user32.dll")] public static extern bool DrawEdge(IntPtr hdc, ref RECT rect, uint edge, uint flags);
        [DllImport("msimg32.dll")] public static extern bool GradientFill(IntPtr hdc, TRIVERTEX[] vertexes, int vertexCount, GRADIENT_RECT[] meshes, int meshCount, int mode);
        [DllImport("user32.dll")] public static extern IntPtr GetWindowLong(IntPtr hwnd, int index);
        [DllImport("user32.dll")] public static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("user32.dll")] public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("gdi32.dll")] public static extern IntPtr CreateDIBSection(IntPtr hdc, [In] BITMAPINFO info, int usage, out IntPtr bits, IntPtr section, int offset);
        [DllImport("gdi32.dll")] public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")] public static extern bool BitBlt(IntPtr hdc, int x, int y, int width, int height, IntPtr source, int sourceX, int sourceY, TernaryRasterOperations operation);
        [DllImport("gdi32.dll")] public static extern bool DeleteDC(IntPtr hdc);
        [DllImport("user32.dll")] public static extern bool DrawFrameControl(IntPtr hdc, ref RECT rect, uint type, uint state);
    }

    public static class GdiUtilities
    {
        /// <summary>A COLORREF: red in the low byte.</summary>
        public static int ColorToRgb(Color color)
        {
            return color.R | color.G << 8 | color.B << 16;
        }
    }

    public static class GraphicsUtilities
    {
        /// <summary>A brush of the two colours mixed half and half.</summary>
        public static Brush GetBlendedBrush(Color first, Color second)
        {
            return new SolidBrush(Color.FromArgb((first.A + second.A) / 2, (first.R + second.R) / 2, (first.G + second.G) / 2, (first.B + second.B) / 2));
        }
    }

    public static class SystemInfo
    {
        public static bool IsWindowsXPOrHigher
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(5, 1); }
        }
    }
}
