/*
 * Draws device symbols, single lines and frame rectangles onto a PictureBox through GDI calls. The
 * calls go to a device context taken from a temporary Graphics. drawDevice places each primitive
 * with the same rotation and sf formula as CDevice, so a symbol matches that device's pin
 * positions. Every public method works the same way through shared static fields. It sets the
 * fields, gets the hdc, sets the raster mode and selects a new pen. After drawing it reselects the
 * old pen, deletes the new one and gives up the hdc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
  public static class CDraw32
  {
    /// <summary>
    /// State shared by all calls. A call overwrites only what it sets, so an unmatched dir or mode
    /// keeps whatever the previous call left.
    /// </summary>
    private static int _mod, _si, _co,_x0,_y0,_sf;
    private static Color _clr;
    private static int _stl;
    private static int _wid;
    private static IntPtr _hdc;
    /// <summary>
    /// Output of trans, read straight after by dwl, dwr or dwc.
    /// </summary>
    private static int x1, y1, x2, y2;

    /// <summary>
    /// Rotates two local offsets into screen points. With x0 100, y0 50, facing "E" and sf 1, the
    /// offset (25,-10) gives (125, 60).
    /// </summary>
    private static void trans(int dx1, int dy1, int dx2, int dy2)
    { x1 = _x0 + dx1 * _co - _sf * dy1 * _si;
      y1 = _y0 - _sf * dy1 * _co - dx1 * _si;
      x2 = _x0 + dx2 * _co - _sf * dy2 * _si;
      y2 = _y0 - _sf * dy2 * _co - dx2 * _si;
    }

    private static void dwl(int dx1, int dy1, int dx2, int dy2)
    {
      trans(dx1,dy1,dx2,dy2);
      GDI32.MoveToEx(_hdc, x1, y1, IntPtr.Zero);
      GDI32.LineTo(_hdc, x2, y2);
    }

    /// <summary>
    /// The two rotated offsets are used as opposite corners.
    /// </summary>
    private static void dwr(int dx1, int dy1, int dx2, int dy2)
    {
      trans(dx1, dy1, dx2, dy2);
      GDI32.Rectangle(_hdc, x1, y1, x2, y2);
    }

    private static void dwc(int dx1, int dy1, int dx2, int dy2)
    {
      trans(dx1, dy1, dx2, dy2);
      GDI32.Ellipse(_hdc, x1, y1, x2, y2);
    }

    /// <summary>
    /// Draws symbol tp with origin (x0, y0). mode picks the pen, and dir and sf set the transform
    /// before any primitive is drawn. An unknown tp draws nothing but still creates and deletes a
    /// pen.
    /// </summary>
    public static void drawDevice(string tp, int x0, int y0, string dir, int sf, int mode, PictureBox pb)
    {
      _mod = mode;
      _x0 = x0;
      _y0 = y0;
      _sf = sf;
      switch (dir)
			{
        case "N" :
          {
            _si = 1;_co = 0;break;
          }
        case "E" :
        {
          _si = 0; _co = 1; break;
        }
        case "S" :
        {
          _si = -1; _co = 0; break;
        }
        case "W" :
        {
          _si = 0; _co = -1; break;
        }
      }
      // The hdc comes from a new Graphics on each call and is released at the end, so nothing is
      // held between calls.
      Graphics g = pb.CreateGraphics();
      _hdc = g.GetHdc();
      // Modes 11 to 13 draw black and 15 to 17 red. 11 and 15 use pen style 2, 13 and 17 use width
      // 2, and the others use style 0 and width 1. Other values, such as 14, reuse the previous
      // pen settings.
      switch (mode)
      {
          case 11 :
            {
                _clr = Color.Black;_stl = 2;_wid = 1;break;
            }

          case 12 :
            {
                _clr = Color.Black;_stl = 0;_wid = 1;break;
            }

          case 13 :
          {
              _clr = Color.Black;_stl = 0;_wid = 2;break;
          }

          case 15 :
          {
              _clr = Color.Red;_stl = 2;_wid = 1;break;
          }

          case 16 :
          {
              _clr = Color.Red; _stl = 0; _wid = 1; break;
          }

          case 17 :
          {
              _clr = Color.Red; _stl = 0; _wid = 2; break;
          }
      }
      // Set before the pen and any primitive, so every primitive in the call draws in that raster
      // mode.
      GDI32.SetROP2(_hdc, 10);
      int hPen = GDI32.CreatePen(_stl, _wid, ColorTranslator.ToWin32(_clr));
      // The previous pen is kept so it can be reselected before the new pen is deleted.
      int hOldPen = GDI32.SelectObject(_hdc, hPen);
      // Offsets are in the device frame: x runs along its axis and y across it. Positive y points
      // to the screen top when facing "E" with sf 1. The line ends match the pin offsets in
      // CDevice.transPin.
      switch (tp)
			{
				case "R" :
          {
            dwl(-40,0,-25,0);
            dwr(-25,10,25,-10);
            dwl(25,0,40,0);
            break;
          }
        case "C" :
          {
            dwl(-20,0,-10,0);
            dwr(-10,20,-3,-20);
            dwr(3, 20, 10, -20);
            dwl(10,0,20,0);
            break;
          }
        case "L" :
          {
            dwl(-40,0,-30,0);
            dwr(-30,10,30,0);
            dwl(20, 0, 40, 0);
            break;
          }
        case "La" :
          {
            dwl(-60, 0, -40, 0);
            dwr(-40,18,20,0);
            dwl(30, 0, 40, 0);
            dwl(0, 0, 0, -20);
            break;
          }
        case "U2" :
          {
            dwl(-40, 20, -30, 20);
            dwr(-30,20,30,10);
            dwl(30, 20, 40, 20);
            dwl(-30, 0, 30, 0);
            dwl(-40, -20, -30, -20);
            dwr(-30,-10,30,-20);
            dwl(30, -20, 40, -20);
            break;
          }
				case "UE" :
          {
            dwl(-20, 60, -20, 40);
            dwl(-20, -40, -20, -60);
            dwl(20, 60, 20, 40);
            dwl(20, -40, 20, -60);
            dwr(-30,40,-10,-40);
            dwr(10,40,30,-40);
            dwl(0,40,0,-40);
						break;
					}
        case "KK" :
          {
            dwl(-60, 0, 60, 0);
            dwr(-50,5,50,-5);
            dwl(0,-5,0,-20);
						break;
					}
        case "BK" :
          {
            dwl(-60, 5, 60, 5);
            dwl(-60, -5, 60, -5);
            dwl(-60, 5, -60, 20);
            dwl(60, 5, 60, 20);
            dwl(-60, -5, -60, -20);
            dwl(60, -5, 60, -20);
						break;
					}
        case "RG" :
          {
            dwl(20,40,-15,40);
            dwl(-15,40,-15,15);
            dwc(-30,15,0,-15);
            dwl(-30,0,0,0);
            dwl(-15,-15,-15,-40);
            dwl(-15,-40,20,-40);
            dwl(20,-40,20,-25);
            dwr(10,25,30,-25);
            dwl(20,25,20,40);
						break;
					}
        case "RL" :
          {
            dwl(0,40,0,25);
            dwr(-10,25,10,-25);
            dwl(0,-25,0,-40);
						break;
					}
      }
      // Reselecting the old pen returns the pen created above, which is deleted only once it is no
      // longer selected.
      GDI32.DeleteObject(GDI32.SelectObject(_hdc, hOldPen));
      GDI32.ReleaseDC(IntPtr.Zero, _hdc);
      g.Dispose();
    }


    /// <summary>
    /// Draws one segment between screen coordinates with no rotation; mode picks the pen as in
    /// drawDevice.
    /// </summary>
    public static void drawLine(int xa, int ya, int xb, int yb, int d, int mode, PictureBox pb)
    {
      switch (mode)
      {
        case 11:
          {
            _clr = Color.Black; _stl = 2; _wid = 1; break;
          }

        case 12:
          {
            _clr = Color.Black; _stl = 0; _wid = 1; break;
          }

        case 13:
          {
            _clr = Color.Black; _stl = 0; _wid = 2; break;
          }

        case 15:
          {
            _clr = Color.Red; _stl = 2; _wid = 1; break;
          }

        case 16:
          {
            _clr = Color.Red; _stl = 0; _wid = 1; break;
          }

        case 17:
          {
            _clr = Color.Red; _stl = 0; _wid = 2; break;
          }
      }
      // Same order as drawDevice: hdc, raster mode, pen, draw, restore, release.
      Graphics g = pb.CreateGraphics();
      _hdc = g.GetHdc();
      GDI32.SetROP2(_hdc, 10);
      int hPen = GDI32.CreatePen(_stl, _wid, ColorTranslator.ToWin32(_clr));
      int hOldPen = GDI32.SelectObject(_hdc, hPen);
      GDI32.MoveToEx(_hdc, xa, ya, IntPtr.Zero);
      GDI32.LineTo(_hdc, xb, yb);
      GDI32.DeleteObject(GDI32.SelectObject(_hdc, hOldPen));
      GDI32.ReleaseDC(IntPtr.Zero, _hdc);
      g.Dispose();
    }

    /// <summary>
    /// Outlines a rectangle between two screen corners with a fixed blue pen, style 2 and width 1.
    /// The transform is not used.
    /// </summary>
    public static void drawFrame(int xa, int ya, int xb, int yb, PictureBox pb)
    {
        // These overwrite the shared pen fields, so a later call with an unmatched mode draws with
        // this pen.
        _clr = Color.Blue;
        _stl = 2;
        _wid = 1;
      Graphics g = pb.CreateGraphics();
      _hdc = g.GetHdc();
      GDI32.SetROP2(_hdc, 10);
      int hPen = GDI32.CreatePen(_stl, _wid, ColorTranslator.ToWin32(_clr));
      int hOldPen = GDI32.SelectObject(_hdc, hPen);
      GDI32.MoveToEx(_hdc, xa, ya, IntPtr.Zero);
      GDI32.Rectangle(_hdc, xa, ya, xb, yb);
      GDI32.DeleteObject(GDI32.SelectObject(_hdc, hOldPen));
      GDI32.ReleaseDC(IntPtr.Zero, _hdc);
      g.Dispose();
    }

  }

}
