using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
  /// Windows' gdi32.dll and user32.dll calls that CDraw32 makes
  public static class GDI32
  {
    [DllImport("gdi32.dll")]
    public static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
    [DllImport("gdi32.dll")]
    public static extern bool LineTo(IntPtr hdc, int x, int y);
    [DllImport("gdi32.dll")]
    public static extern bool Rectangle(IntPtr hdc, int left, int top, int right, int bottom);
    [DllImport("gdi32.dll")]
    public static extern bool Ellipse(IntPtr hdc, int left, int top, int right, int bottom);
    [DllImport("gdi32.dll")]
    public static extern int SetROP2(IntPtr hdc, int fnDrawMode);
    [DllImport("gdi32.dll")]
    public static extern int CreatePen(int fnPenStyle, int nWidth, int crColor);
    [DllImport("gdi32.dll")]
    public static extern int SelectObject(IntPtr hdc, int hgdiobj);
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(int hObject);
    [DllImport("user32.dll")]
    public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
  }
}
