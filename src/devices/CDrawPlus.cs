/*
 * Draws schematic symbols, wires and a dot grid onto a GDI+ Graphics in integer pixel coordinates.
 * drawDevice stores a device's origin, direction (N, E, S, W), mirror flag and colour mode in
 * static fields, then dispatches on the type string to one private symbol routine. Each routine
 * describes its shape as local offsets around the origin and passes them through transPoint or
 * transLine, which rotate by the direction and mirror by sf, before calling the Graphics
 * primitive. Every routine reads that shared state, so drawDevice must set it right before the
 * shape is drawn; drawWire also changes the shared colour. Every symbol ends with a light-blue 3×3
 * marker at its origin.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsFormsApplication1
{
    public static class CDrawPlus
    {

        /// <summary>
        /// Colour shared by the symbol routines and drawWire. Both entry points set it from the
        /// mode; a mode they don't map leaves the previous colour in place.
        /// </summary>
        private static Color clr = System.Drawing.Color.Black;
        /// <summary>
        /// Screen position of the current device's origin; the local offset (0, 0) maps here.
        /// </summary>
        private static int x0;
        private static int y0;
        /// <summary>
        /// x1, y1, x2 and y2 are the outputs of transPoint and transLine, and the caller reads them
        /// right after each call.
        /// </summary>
        private static int x1;
        private static int y1;
        private static int x2;
        private static int y2;
        /// <summary>
        /// si and co are the sine and cosine of the direction's rotation, each -1, 0 or 1, set by
        /// drawDevice from dir.
        /// </summary>
        private static int si;
        private static int co;
        private static string dir;
        /// <summary>
        /// Multiplies every local y offset. A value of -1 reflects the symbol across its local x
        /// axis, and drawHKo, drawHKu and drawLa test for it.
        /// </summary>
        private static int sf;
        //  mode = 0 is transparent for paint
        //  mode = 1 paints real elements, black
        private static int mode;

        /// <summary>
        /// Maps both local endpoints with the transPoint formula, then sorts each axis so x1 &lt;=
        /// x2 and y1 &lt;= y2. The sort gives DrawRectangle, FillRectangle and DrawEllipse a
        /// positive width and height whatever the rotation. Horizontal or vertical segments keep
        /// the same line, but a diagonal one would come out reflected.
        /// </summary>
        private static void transLine(int dx1, int dy1, int dx2, int dy2)
	    {
	    x1 = (x0 + dx1 * co - sf * dy1 * si);
	    y1 = (y0 - sf * dy1 * co - dx1 * si);
	    x2 = (x0 + dx2 * co - sf * dy2 * si);
	    y2 = (y0 - sf * dy2 * co - dx2 * si);
	    if (x1 > x2) swapX();
	    if (y1 > y2) swapY();
	    }

	    /// <summary>
	    /// Rotates the local offset by the direction and mirrors its y by sf. With dir E (co 1, si
	    /// 0), sf 1 and origin (100, 45), offset (-40, 10) gives (60, 35), so positive local y
	    /// points up on screen. With dir N (si 1, co 0) the same offset gives (90, 85), so local x
	    /// runs upward.
	    /// </summary>
	    private static void transPoint(int dx1, int dy1)
	    {
	    x1 = (x0 + dx1 * co - sf * dy1 * si);
   	    y1 = (y0 - sf * dy1 * co - dx1 * si);
	    }
	    private static void swapX()
	    {
	      int a = x1;
	      x1 = x2;
	      x2 = a;
	    }
	    private static void swapY()
	    {
	      int a = y1;
	      y1 = y2;
	      y2 = a;
	    }

	    /// <summary>
	    /// Draws one half circle of diameter d whose flat side lies on local y - d/2, from local x
	    /// to x + d, bulging toward local +y. s and w are GDI+ start and sweep angles, clockwise
	    /// from the screen x axis. Each direction case moves the transformed point to the box's
	    /// top-left. Example: dir E, sf 1, origin (100, 45), x -40, y 10, d 20 gives box (60, 35,
	    /// 20, 20) and a sweep from 180 to 360, the upper half from (60, 45) to (80, 45).
	    /// </summary>
	    private static void drawHKo(Graphics g, Pen p, int x, int y, int d)
	    {
          int s = 0;
          int w = 0;
	      transPoint(x, y);
	      switch (dir) 
	      {
   	        case "E":
   	          { 
                s = 180;
   		        w = 180;
                break; 
   	          }
   	        case "S": 
   	          { 
                s = -90;
                w = 180;
                x1 -= d;
                break; 
   	          }
   	        case "W": 
   	          { 
                s = 0;
                w = 180;
                x1 -= d;
                y1 -= d;
                break; 
   	          } 
   	        case "N": 
   	          {
                  s = 90;
                  w = 180;
                  y1 -= d;
                  break;
              }
   	        default:
   	          break;
         }
	      // Mirroring moves the transformed corner by 2·y on screen, and the fixed 20-pixel shift
	      // offsets that. For the y 10, d 20 calls this puts the box where sf 1 puts it in every
	      // direction. The angles are unchanged, so the humps are not flipped.
	      if (sf == -1) 
   	      {
            switch (dir) 
            {
                case "E":
                    { y1 -= 20; break; }
   	   	        case "S": 
                    { x1 += 20; break; }
   	   	        case "W": 
                    { y1 += 20; break; }
   	            case "N": 
                    { x1 -= 20; break; }
   	            default:
                    break;
            }
         }
	            Rectangle rect = new Rectangle(x1, y1, d, d);
   	            g.DrawArc(p, rect, s, w);
	    }

	    /// <summary>
	    /// Counterpart of drawHKo that negates the local y before transforming and picks the half
	    /// facing local -y. With dir E, sf 1, origin (100, 45), x -30, y -30 and d 20,
	    /// transPoint(-30, 30) gives (70, 15). The box is (70, 15, 20, 20) and the sweep runs from
	    /// 0 to 180: the lower half, with its ends on local y 20.
	    /// </summary>
	    private static void drawHKu(Graphics g, Pen p, int x, int y, int d)
	    {
		    int s = 0;
		    int w = 0;
		    transPoint(x, -y);
		    switch (dir) 
   	      {
   	        case "E":
   	          { 
   		        s = 0;
   		        w = 180;
                break; 
   	          }
   	        case "S": 
   	          { 
   		        s = 90;
   		        w = 180;
                x1 -= d;
                break; 
   	          }
   	        case "W": 
   	          { 
   		        s = 180;
   		        w = 180;
                x1 -= d;
                y1 -= d;
                break; 
   	          } 
   	        case "N": 
   	          {
   		        s = 90;
   		        w = -180;
                y1 -= d;
                break;
   	         }
   	        default:
   	          break;
         }
		// With dir E, sf -1 and y -30, the corner comes out at y0 + 10. The box is then centred on
		// local y -20, the mirror of the sf 1 position, while the angles stay the same.
		if (sf == -1) 
		{
            switch(dir) 
            {
   	   	        case "E":
   	   	          { y1 -= 20; break; }
   	   	        case "S": 
   	   	          { x1 += 20; break; }
   	   	        case "W": 
   	   	          { y1 += 20; break; }
   	            case "N": 
   	              { x1 -= 20; break; }
   	            default:
   	              break;
            }
         }
	            Rectangle rect = new Rectangle(x1, y1, d, d);
	            g.DrawArc(p, rect, s, w);
	    }

        /// <summary>
        /// Draws a 50 by 20 box with leads from x -40 to -25 and from 25 to 40. The -1 offsets
        /// centre each 3×3 end dot on its point, and these dots stay black in every mode.
        /// </summary>
        public static void drawR(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(Color.Black);
            transLine(-40, 0, -25, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-40, 0);
            g.FillRectangle(b, x1-1, y1-1, 3, 3);

            // transLine's sort turns the corners (-25, 10) and (25, -10) into top-left and
            // bottom-right for any direction.
            transLine(-25, 10, 25, -10);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);
        
            transLine(25, 0, 40, 0);
            g.DrawLine(p, x1, y1, x2, y2); 
            transPoint(40, 0);
            g.FillRectangle(b, x1-1, y1-1, 3, 3);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Draws two filled 5 by 36 bars at x -8..-3 and 3..8, with leads out to ±20. The brush for
        /// the bars and end dots is gray when drawing black and white for any other colour, so mode
        /// 0 (light yellow) and mode 6 (red) fill them white.
        /// </summary>
        public static void drawC(Graphics g) 
        {
            SolidBrush b;
            Pen p = new Pen(clr, 1);
            if(clr == Color.Black) b = new System.Drawing.SolidBrush(Color.Gray);
            else b = new System.Drawing.SolidBrush(Color.White);
            transLine(-20, 0, -10, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-20, 0); g.FillRectangle(b, x1-1, y1-1, 3, 3);

            transLine(-8, 18, -3, -18);
            // The fill comes before the outline so the outline stays visible on top.
            g.FillRectangle(b, x1, y1, x2 - x1, y2 - y1);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

            transLine(3, 18, 8, -18);
            g.FillRectangle(b, x1, y1, x2 - x1, y2 - y1);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

            transLine(10, 0, 20, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(20, 0); g.FillRectangle(b, x1-1, y1-1, 3, 3);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }


        /// <summary>
        /// Draws four drawHKo arcs of diameter 20 at x -40, -20, 0 and 20. They form a continuous
        /// row from -40 to 40 on local y 0, with leads out to ±60.
        /// </summary>
        public static void drawL4(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(Color.Black);
            transLine(-60, 0, -40, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-60, 0);
            g.FillRectangle(b, x1-1, y1-1, 3, 3);

            int d = 20;
            drawHKo(g, p, -40, 10, d);
            drawHKo(g, p, -20, 10, d);
            drawHKo(g, p,   0, 10, d);
            drawHKo(g, p,  20, 10, d);

            transLine(40, 0, 60, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(60, 0);
            g.FillRectangle(b, x1-1, y1-1, 3, 3);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Three-arc row spanning x -30 to 30, with leads to ±40. The end dots here take the
        /// current colour instead of black, so mode 0 draws them light yellow.
        /// </summary>
        public static void drawL(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(clr);
            transLine(-40, 0, -30, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-40, 0); 
            g.FillRectangle(b, x1-1, y1-1, 3, 3);

           int d = 20;
            drawHKo(g, p, -30, 10, d);
            drawHKo(g, p, -10, 10, d);
            drawHKo(g, p,  10, 10, d);

            transLine(30, 0, 40, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(40, 0); g.FillRectangle(b, x1-1, y1-1, 3, 3);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Draws leads at local y ±20 on both sides. A row of three drawHKu arcs has its ends on y
        /// 20 and bulges down toward the axis; a row of three drawHKo arcs has its ends on y -20
        /// and bulges up toward it. A dashed centre line runs from x -30 to 30, and a dot sits at
        /// (-30, -25).
        /// </summary>
        public static void drawU2(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(clr);
            transLine(-40, 20, -30, 20);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-40, 20); g.FillRectangle(b, x1-1, y1-1, 3, 3);

            transLine(-40, -20, -30, -20);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-40, -20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(30, 20, 40, 20);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(40, 20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(30, -20, 40, -20);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(40, -20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            int d = 20;
            drawHKu(g, p, -30, -30, d);
            drawHKu(g, p, -10, -30, d);
            drawHKu(g, p,  10, -30, d);

            drawHKo(g, p, -30, -10, d);
            drawHKo(g, p, -10, -10, d);
            drawHKo(g, p,  10, -10, d);

            transPoint(-30, -25);
            g.FillRectangle(b, x1-1, y1-1, 3, 3);

            transLine(-30, 0, 30, 0);
            // DashStyle is set only after every solid part, because one pen serves every stroke in
            // the method.
            p.DashStyle = DashStyle.Dash;
            g.DrawLine(p, x1, y1, x2, y2);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Three arcs span -40 to 20, with leads from -60 to -40 and from 20 to 40. A third lead
        /// runs from the arc junction at (0, 0) down to a dot at (0, -20).
        /// </summary>
        public static void drawLa(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(Color.Black);
            transLine(-40, 0, -60, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-60, 0); g.FillRectangle(b, x1-1, y1-1, 3, 3);

            transLine(20, 0, 40, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(40, 0); g.FillRectangle(b, x1-1, y1-1, 3, 3);

            transLine(0, 0, 0, -20);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(0, -20); g.FillRectangle(b, x1-1, y1-1, 3, 3);

			int d = 20;
            drawHKo(g, p, -40, 10, d);
            drawHKo(g, p, -20, 10, d);
            drawHKo(g, p,   0, 10, d);
			// With sf 1, the dashed line at local y 17 clears the arc tops at 10. With sf -1 the
			// arcs keep their screen position while y 5 is mirrored, so the line falls 5 pixels on
			// the other side of the baseline.
			if (sf == 1) transLine(-35, 17, 15, 17);
			else transLine(-35, 5, 15, 5);

            p.DashStyle = DashStyle.Dash;
            g.DrawLine(p, x1, y1, x2, y2);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Draws two 20 by 80 boxes at x -30..-10 and 10..30 with a solid line at x 0 between them.
        /// Leads run at x ±20 from y ±40 out to ±60, each ending in a dot.
        /// </summary>
        public static void drawUE(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(clr);
            transLine(-20, 60, -20, 40);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-20, 60); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(20, 60, 20, 40);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(20, 60); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(-20, -60, -20, -40);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(-20, -60); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(20, -60, 20, -40);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(20, -60); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(-30, 40, -10, -40);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);
            transLine(10, 40, 30, -40);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);
            transLine(0, 40, 0, -40);
            g.DrawLine(p, x1, y1, x2, y2);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Draws a thin 110 by 10 box over a dashed line from -60 to 60, with a dot at each end. A
        /// lead runs from the box's lower edge at (0, -5) to a dot at (0, -20). The dashed line is
        /// drawn last, so it runs over the box outline.
        /// </summary>
        public static void drawKK(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(Color.Black);
            transLine(-55, 5, 55, -5);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

            transPoint(-60, 0); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transPoint(60, 0); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(0, -5, 0, -20);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(0, -20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(-60, 0, 60, 0);
            p.DashStyle = DashStyle.Dash;
            g.DrawLine(p, x1, y1, x2, y2);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Draws two dashed lines at local y ±5 from x -60 to 60. Short solid stubs at each end run
        /// outward to y ±20, with a dot at each tip.
        /// </summary>
        public static void drawBK(Graphics g) 
        {
            Pen p = new Pen(clr, 1); SolidBrush b = new System.Drawing.SolidBrush(Color.Black);
            transLine(-60, 5, -60, 20);
            g.DrawLine(p, x1, y1, x2, y2);

            transLine(-60, -5, -60, -20);
            g.DrawLine(p, x1, y1, x2, y2);

            transLine(60, 5, 60, 20);
            g.DrawLine(p, x1, y1, x2, y2);

            transLine(60, -5, 60, -20);
            g.DrawLine(p, x1, y1, x2, y2);

            p.DashStyle = DashStyle.Dash;

            transLine(-60, 5, 60, 5);
            g.DrawLine(p, x1, y1, x2, y2);

            transLine(-60, -5, 60, -5);
            g.DrawLine(p, x1, y1, x2, y2);

            transPoint(-60, 20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transPoint(-60, -20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transPoint(60, 20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transPoint(60, -20); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Drawn red in every mode, because its own pen and brush ignore clr. A circle of diameter
        /// 30 centred on (-15, 0) has a horizontal line through it. Wires run from its top and
        /// bottom out to x 20 at y ±40. A 20 by 50 box at x 20, between y -25 and 25, joins those
        /// wires, and dots mark (20, 40) and (20, -40).
        /// </summary>
        public static void drawRG(Graphics g) 
        {
            Pen p = new Pen(System.Drawing.Color.Red, 1); SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
           
            transLine(20, 40, -15, 40);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(20, 40); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(-15, 40, -15, 15);
            g.DrawLine(p, x1, y1, x2, y2);

            transLine(-30, 15, 0, -15);
            g.DrawEllipse(p, x1, y1, x2 - x1, y2 - y1);

            transLine(-30, 0, 0, 0);
            g.DrawLine(p, x1, y1, x2, y2);
            
            transLine(-15, -15, -15, -40);
            g.DrawLine(p, x1, y1, x2, y2);
            
            transLine(-15, -40, 20, -40);
            g.DrawLine(p, x1, y1, x2, y2);
            
            transLine(20, -40, 20, -25);
            g.DrawLine(p, x1, y1, x2, y2);

            transLine(10, 25, 30, -25);
            g.DrawRectangle(p, x1, y1, x2-x1, y2-y1);

            transLine(20, 25, 20, 40);
            g.DrawLine(p, x1, y1, x2, y2);

            transPoint(20, -40); g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Draws a red 20 by 50 box on local x 0, with leads to y ±40 and dots at both ends.
        /// </summary>
        public static void drawRL(Graphics g) 
        {
            Pen p = new Pen(System.Drawing.Color.Red, 1); SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Red);

            transLine(0, 40, 0, 25);
            g.DrawLine(p, x1, y1, x2, y2);
            transPoint(0, 40);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            transLine(-10, 25, 10, -25);
            g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

            transLine(0, -25, 0, -40);
            g.DrawLine(p, x1, y1, x2, y2);

            transPoint(0, -40);
            g.FillRectangle(b, x1 - 1, y1 - 1, 2, 2);

            b = new System.Drawing.SolidBrush(Color.LightBlue);
            transPoint(0, 0);
            g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

            b.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Sets the shared placement before dispatching, because every symbol routine reads it. A
        /// direction other than N, E, S or W keeps si and co from the previous call. Mode 0 selects
        /// light yellow, 1 to 4 black and 6 red; 5 or any other value keeps the last colour. A type
        /// string not in the switch draws nothing.
        /// </summary>
        public static void drawDevice
            (String _tp, int _x0, int _y0, String _dir, int _sf, int _mod, System.Drawing.Graphics g )
        {
			dir=_dir;
			switch(dir)
			{
			   case "N":
			       { si = 1; co = 0; break; }
			   case "E":
			       { si = 0; co = 1; break; }
			   case "S":
			       { si = -1; co = 0; break; }
			   case "W":
			       { si = 0; co = -1; break; }
			   default:
			       break;
			}
            mode = _mod;
			x0=_x0;
            y0=_y0;
            sf=_sf;
            if (mode == 0) clr = System.Drawing.Color.LightYellow;
            if (mode > 0 & mode < 5) clr = System.Drawing.Color.Black;
            if (mode == 6)
            {
                clr = System.Drawing.Color.Red;
            }

            switch(_tp)
            {
			    case "R":  drawR (g); break;
			    case "C":  drawC (g); break;
			    case "L":  drawL (g); break;          
			    case "La": drawLa(g); break;
                case "UE": drawUE(g); break;
                case "U2": drawU2(g); break;
                case "KK": drawKK(g); break;
                case "BK": drawBK(g); break;
                case "RG": drawRG(g); break;
                case "RL": drawRL(g); break;
			}
        }

		/// <summary>
		/// Draws a wire of pen width _d directly in screen coordinates, bypassing the transform. It
		/// also updates the shared clr, so a following drawDevice with an unmapped mode inherits
		/// that colour. A negative _mod keeps the previous colour. The end dots are black even in
		/// mode 0.
		/// </summary>
		public static void drawWire(int _x1, int _y1, int _x2, int _y2, int _d, int _mod, System.Drawing.Graphics g)
		{
            if (_mod == 0) clr = System.Drawing.Color.LightYellow;
            if (_mod > 0) clr = System.Drawing.Color.Black;
			Pen p = new Pen(clr, _d);
			g.DrawLine(p, _x1, _y1, _x2, _y2);
			SolidBrush black = new System.Drawing.SolidBrush(System.Drawing.Color.Black);g.FillRectangle(black, _x1-1, _y1-1, 3, 3);g.FillRectangle(black, _x2-1, _y2-1, 3, 3);
			black.Dispose();p.Dispose();
		}

	    /// <summary>
	    /// Draws an 18 by 10 grid of single pixels at (i·20 - 1, j·20 - 1), from (19, 19) to (359,
	    /// 199).
	    /// </summary>
	    public static void drawRaster(Graphics g) 
        {
            SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            for (int i = 1; i <= 18; i++)
            { 
                for (int j = 1; j <= 10; j++)
                {
                    g.FillRectangle(b, i * 20 - 1, j * 20 - 1, 1, 1);
                }
            }
            b.Dispose();
	    }

    }
}
