/*
 * Sizes a two-line cable matching network and lays out its schematic into a CCircuit. initTrans
 * lengthens a first line in steps of dl, using the lossy-line admittances from calcYPrm, until
 * 1/GE (the parallel resistance of the input admittance looking into line and load) equals RG. If
 * susceptance remains, it lengthens a second line, open or shorted at its far end, until that line
 * cancels it. The lengths, source, load and its reactance are then added as labelled CDevice and
 * CWire entries around x0 and y0, with a summary in cir.info. If a length reaches half a
 * wavelength, a message goes there instead and the method returns. calcYPrm reads lt, vk and z and
 * fills static fields, so initTrans sets the inputs first and reads the results after each call.
 */
using System;
using System.IO;

namespace WindowsFormsApplication1
{
    public static class CKabel
    {

		private static double z;
		private static double vk;
		private static double g11;
		private static double b11;
		private static double g12;
		private static double b12;
		private static double g21;
		private static double b21;
		private static double g22;
		private static double b22;
		private static double ga;
		private static double ba;
		private static double g;
		private static double b;
		private static double lt;
		private static double GE;
		private static double BE;
		private static CCircuit cir;
        /// <summary>
        /// Step added to lt on each search iteration. Lengths are printed in metres, so this is 10
        /// µm.
        /// </summary>
        private static double dl = 0.00001;
        /// <summary>
        /// Reference point of the generated layout; every device and wire position is an offset
        /// from x0 and y0.
        /// </summary>
        public static int x0 = 100;
        public static int y0 = 45;
        private static DriveInfo drv = AppDomain.CurrentDomain.BaseDirectory.StartsWith(@"\\") ? null :
            new DriveInfo(AppDomain.CurrentDomain.BaseDirectory.Substring(0, 1));

        /// <summary>
        /// Fills the Y parameters, in 1/kΩ through the 1000/z factor, of a uniform lossy line of
        /// length lt. x1 is the loss α·lt in nepers (0.115 ≈ ln 10 / 20 converts dB), and x2 is the
        /// phase β·lt, with 300 m/µs as light speed and vk as velocity factor. cp + j·x2 becomes
        /// 2·sinh(γl) and y2 + j·x1 becomes 2·cosh(γl). This gives Y11 = Y22 = coth(γl)/Z0 and Y12
        /// = Y21 = -1/(Z0·sinh(γl)).
        /// </summary>
        private static void calcYPrm
          (double f, double a)
        {
        double y1;
	    double y2;
    	double x1;
	    double x2;
        double cp;

            x1 =   lt * a * 0.115;
            x2 = 1000.0 * f * lt / 300.0 / vk;
            
            y1 = Math.Exp(x1);
            y2 = Math.Cos(x2);
            x1 = Math.Sin(x2);
            
            cp = (y1 * y2  -  y2 / y1);
            x2 =  (y1 * x1  +  x1 / y1);
            y2 =  (y1 * y2  +  y2 / y1);
            x1 =  (y1 * x1  -  x1 / y1);
            
            y1 = (1000.0 / (cp*cp + x2*x2) / z);
            g11 = (y1 * (cp * y2 + x2 * x1));
            b11 = (y1 * (cp * x1 - y2 * x2));
            g12 = (- 2.0 * y1 * cp);
            b12 = (+ 2.0 * y1 * x2);
            g21 = g12;
            b21 = b12;
            g22 = g11;
            b22 = b11;
        }

        /// <summary>
        /// f·1000 is the angular frequency in rad/µs, so f·1000/(2π) is the MHz value that is
        /// printed. RG, RA and XA are in kΩ, as the ×1000 in the labels shows. cir.Devices is
        /// expected to be empty on entry, because the labels are written to indices 0 and 1.
        /// </summary>
        public static void initTrans
            (double f, double RG, double RA, double XA, CCircuit _cir,
            double _z, double _v, double _a)
        {
        double wf;
	    double x1;
	    double x2;
	    double y1;
	    double y2;
		z = _z;
		vk = _v;
        double a = _a;
		cir = _cir;
		
		lt = 0.01;
		wf = f * 1000.0 / 2.0 / Math.PI;
        // Scales the attenuation by the square root of frequency relative to 10 MHz; the info text
        // shows this scaled value.
        a = a * Math.Sqrt(wf / 10);
        
		// x2 + j·y2 is the load admittance 1/(RA + j·XA).
		x1 = RA * RA + XA * XA;
		x2 = RA / x1;
        y2 = -XA /x1;
        // half a wavelength on the cable: the line and the stub take all their values on it
        double lmax = lt + 0.3 * Math.PI * vk / f;
        double d0, d = 0.0;

        do {
        calcYPrm(f, a);
        
        // GE + j·BE = Y11 - Y12·Y21/(Y22 + YL), the input admittance of the line ending in the
        // load. The loop stops when 1/GE is within 0.01 Ω of RG, when the difference changes sign
        // between steps, or at lmax. lt is advanced after the values are computed, so it exits one
        // dl past their length.
        g = g12 * g21 - b12 * b21;
        b = g12 * b21 + g21 * b12;
        ga = g22 + x2;
        ba = b22 +  y2;
        y1 = ga * ga  +  ba * ba;
        GE = (g11  -  (g * ga  +  b * ba) / y1);
        BE = (b11  -  (b * ga  -  g * ba) / y1);
        lt = lt + dl;
        d0 = d; d = RG - 1.0 / GE;
        } while((Math.Abs(d)*1000.0) > 0.01 && d0 * d >= 0.0 && lt < lmax);
        if (lt >= lmax) { cir.info = "Kabel : Keine Abstimmung möglich!"; return; }

        CDevice dv = new CDevice();
        dv.Typ = "KK";
        dv.X0 = x0 + 60;
        dv.Y0 = y0;
        dv.Dir = "E";
        dv.x = -20;
        dv.y = -25;
        cir.Devices.Add(dv);
		// Line 1
        x1 = 1.0 / GE * 1000.0;
        x2 = -1.0 / BE * 1000.0;
        cir.Devices[0].schrift =lt.ToString("0.##m");
		CWire bl = new CWire();
		bl.X1 = x0 + 60; bl.Y1 = y0 + 20; bl.X2 = x0 + 60; bl.Y2 = y0 + 80;
		cir.Wires.Add(bl);
		// Line 2
		BE = Math.Round(BE, 4);
		if (BE != 0.0) 
		{
		y1 = 0.0;
		d = 0.0;
		if (BE < 0.0)
		{
			// For negative BE the second line is open at its far end, so its input susceptance is
			// Im(Y11 - Y12·Y21/Y22). The loop stops when that equals -BE, or when y1 + BE crosses
			// from below zero to zero or above.
			lt = 0.01;
			do {
			calcYPrm(f, a);
			
			g = g12 * g21 - b12 * b21;
			b = g12 * b21 + g21 * b12;
			y1 = g22 * g22 + b22 * b22;
			y1 = b11 - (b * g22 - g * b22) / y1;
            lt = lt + dl;
            d0 = d; d = y1 + BE;
			} while((Math.Abs((1.0 / BE + 1.0 / y1) * 1000.0)) > 0.001 && !(d0 < 0.0 && d >= 0.0) && lt < lmax);
		}
		if (BE > 0.0)
		{
			lt = 0.01;
			do {
			calcYPrm(f, a);
			
			// For positive BE the far end is shorted, so the input susceptance is just b11; this
			// branch also adds the extra diagonal wire.
			y1 = b11;
            lt = lt + dl;
            d0 = d; d = y1 + BE;
			} while((Math.Abs((1.0 / BE + 1.0 / y1) * 1000.0)) > 0.001 && !(d0 < 0.0 && d >= 0.0) && lt < lmax);

            CWire dd = new CWire();
            dd.X1 = x0; dd.Y1 = y0 + 120; dd.X2 = x0 + 60; dd.Y2 = y0 + 80;
            cir.Wires.Add(dd);
		}
		// On this return the first line's device and wire stay in cir.
		if (lt >= lmax) { cir.info = "Kabel : Keine Abstimmung möglich!"; return; }
        dv= new CDevice();
		dv.Typ = "KK";
		dv.X0 = x0;
		dv.Y0 = y0 + 60;
		dv.Dir = "N";
		dv.x = 8; 
		dv.y = -30;
        cir.Devices.Add(dv);

        CWire cr = new CWire();
        cr.X1 = x0 + 20; cr.Y1 = y0 + 60; cr.X2 = x0 + 60; cr.Y2 = y0 + 60;
        cir.Wires.Add(cr);

		cir.Devices[1].schrift =lt.ToString("0.##m");
		}
        // Norton Generator 
        dv = new CDevice();
		dv.Typ = "RG";
		dv.X0 = x0 - 60;
		dv.Y0 = y0 + 40;
		dv.Dir = "E";
		dv.x = -20;
		dv.y = 45;
		dv.schrift = (RG * 1000.0).ToString("#.##Ohm");
        cir.Devices.Add(dv);
		// load resistor
        dv = new CDevice();
		dv.Typ = "RL";
		dv.X0 = x0 + 220;
		dv.Y0 = y0 + 40;
		dv.Dir = "E";
		dv.x = -40 ;
		dv.y = 45;
		dv.schrift = (RA * 1000.0).ToString("#.##Ohm");
        cir.Devices.Add(dv);
		
		CWire cw = new CWire();
        cw.X1 = x0 - 40; cw.Y1 = y0 + 80; cw.X2 = x0 + 220; cw.Y2 = y0 + 80;
        cir.Wires.Add(cw);
        cw = new CWire();
        cw.X1 = x0 - 40; cw.Y1 = y0; cw.X2 = x0 + 0; cw.Y2 = y0;
        cir.Wires.Add(cw);
		if (XA >= 0.0)
		{
                    if (XA == 0)
                    {
                        cw = new CWire();
                        cw.X1 = x0 + 120; cw.Y1 = y0; cw.X2 = x0 + 220; cw.Y2 = y0;
                        cir.Wires.Add(cw);
                    }
                    else
                    {
                        dv = new CDevice();
                        dv.Typ = "L";
                        dv.X0 = x0 + 180;
                        dv.Y0 = y0; 
                        dv.Dir="E"; 
                        dv.x = -55;
                        dv.y = -30;
                        // The µH value XA/f follows from X = ωL, with XA in kΩ and f·1000 in
                        // rad/µs. The capacitor label below uses C = -1/(ω·XA) in pF the same way.
                        dv.schrift = "j" + (XA * 1000.0).ToString("0.#Ohm") + 
                                     "  (" + (XA / f).ToString("0.##µH)");
                        dv.fflg = true;
                        cir.Devices.Add(dv);
				//  ZL = Li
				        cw= new CWire();
                        cw.X1 = x0 + 120; cw.Y1 = y0; cw.X2 = x0 + 140; cw.Y2 = y0;
                        cir.Wires.Add(cw);
                    }
		}
		else
                { 
				dv = new CDevice();
                dv.Typ = "C";
                dv.X0 = x0 + 200; 
                dv.Y0 = y0; 
                dv.Dir="E"; 
                dv.x = -80;
                dv.y = -35;
                dv.schrift = "-j" + (-XA * 1000.0).ToString("0.#Ohm") +
                             "  (" + (-1.0 / f / XA).ToString("0.#pF)");
                dv.fflg = true;
                cir.Devices.Add(dv);
				// ZL = 1j/(WCi)
				cw= new CWire();
                cw.X1 = x0 + 120; cw.Y1 = y0; cw.X2 = x0 + 180; cw.Y2 = y0;
                cir.Wires.Add(cw);
                }
		cir.xi = x0 - 80; cir.yi = y0 + 125;
		cir.info = "F = " + (f * 1000.0 / 2.0 / Math.PI).ToString("#0.###MHz") +
				   "         Zo = " + z.ToString("0.#Ohm") + "; v = " + vk.ToString() +
				    ";  a = " + a.ToString("0.##dB/m");
        }
    }
}
