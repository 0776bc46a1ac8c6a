/*
 * Designs a pi network between generator resistance RG and load RA + jXA and draws it into a
 * CCircuit. The network is a shunt capacitor, a series inductor and an output shunt element.
 * initCollins stores the inputs and the target circuit in static fields, converts the load to its
 * parallel equivalent and sets QB to its smallest value, √(Rmax/Rmin − 1). Each nextCollins call
 * clears and rebuilds the circuit for the current QB, then raises QB by 1, so repeated calls step
 * through higher-Q designs. All coordinates are offsets from x0, y0.
 */
using System;

namespace WindowsFormsApplication1
{
    public static class CCollins
    {
        public static int x0 = 100;
        public static int y0 = 50;

        static double f;
        static double RG;
        static double RA;
        static double XA;
        static double RA_;
        static double XA_;
        static double XC1;
        static double XC2;
        static double XL;
        static double XC2_;
        static double C1;
        static double L;
        static double C2;
        static double QB;
        static CCircuit cir;
        public static void initCollins(double _f, double _rg, double _ra, double _xa, CCircuit _cir)
        {
            cir = _cir;
            
            f = _f;
            RG = _rg;
            RA = _ra;
            XA = _xa;
            // Parallel equivalent of RA + jXA. With XA = 0, XA_ becomes infinite, but nextCollins
            // then takes the XA == 0 branch and does not use it. Example: RA = 0.2 and XA = 0 give
            // RA_ = 0.2.
            RA_ = (RA * RA + XA * XA) / RA;
            XA_ = (RA * RA + XA * XA) / XA;
            // Example: RG = 0.05 and RA_ = 0.2 give QB = √(4 − 1) ≈ 1.732.
            if (RG > RA_) QB = Math.Sqrt(RG / RA_ - 1); else QB = Math.Sqrt(RA_ / RG - 1);
        }
        public static void nextCollins()
        {
            // The higher-resistance side gets shunt reactance −R/QB, and the other side follows
            // from the same Q. At the starting QB the denominator QB² + 1 − Rmax/Rmin is 0, so
            // that side's reactance becomes infinite. In the example XC2_ = −0.1155 and XC1 = −∞;
            // after one QB++ (2.732), XC1 ≈ −0.0473.
            if (RG >= RA_)
            {
                XC1 = -RG / QB;
                XC2_ = -RA_ * Math.Sqrt(RG / RA_ / (QB * QB + 1 - RG / RA_));
                // XL cancels the series-equivalent reactance of both shunt sections, where R ∥ jX
                // contributes 1/(X/R² + 1/X). An infinite XC1 contributes 0, so the example gives
                // XL ≈ 0.0866.
                XL = -1 / (XC1 / RG / RG + 1 / XC1) - 1 / (XC2_ / RA_ / RA_ + 1 / XC2_);
            }
            else
            {
                XC2_ = -RA_ / QB;
                XC1 = -RG * Math.Sqrt(RA_ / RG / (QB * QB + 1 - RA_ / RG));
                XL = -1 / (XC2_ / RA_ / RA_ + 1 / XC2_) - 1 / (XC1 / RG / RG + 1 / XC1);
            }
            // XC2_ is the total shunt reactance wanted at the output. The load's parallel
            // reactance XA_ already supplies part of it, so XC2 solves 1/XC2 + 1/XA_ = 1/XC2_. A
            // positive result is drawn below as an inductor.
            if (XA == 0) XC2 = XC2_; else XC2 = XA_ / (XA_ / XC2_ - 1);
            // Each call rebuilds the drawing from empty lists.
            cir.Devices.Clear();
            cir.Wires.Clear();
            CDevice dev;
            // Slots 0, 1 and 2 must hold C1, L and the output element, because their labels are
            // set through Devices[0..2]. A magnitude above 200, infinity included, still adds an
            // unlabelled capacitor at x0+500 to keep those positions. An XC2 of exactly 0 adds
            // nothing, so later devices shift down a slot.
            if (Math.Abs(XC1) > 200)
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 500;
                cir.Devices.Add(dev);
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 20;
                dev.Y0 = y0 + 40;
                dev.Dir = "N";
                dev.x = 5;
                dev.y = -30;
                cir.Devices.Add(dev);
                CWire w = new CWire();
                w.X1 = x0 + 20;
                w.Y1 = y0;
                w.X2 = x0 + 20;
                w.Y2 = y0 + 20;
                cir.Wires.Add(w);
                w = new CWire();
                w.X1 = x0 + 20;
                w.Y1 = y0 + 60;
                w.X2 = x0 + 20;
                w.Y2 = y0 + 80;
                cir.Wires.Add(w);
                // C1 = 1/(XC1·f) is negative for a capacitor and is shown negated in pF.
                C1 = 1 / XC1 / f;
                cir.Devices[0].schrift = (-C1).ToString("0.#pF");
            }
            dev = new CDevice();
            dev.Typ = "L";
            dev.X0 = x0 + 60;
            dev.Y0 = y0;
            dev.Dir = "E";
            dev.x = -30;
            dev.y = -30;
            cir.Devices.Add(dev);
            CWire wa = new CWire();
            wa.X1 = x0;
            wa.Y1 = y0;
            wa.X2 = x0 + 20;
            wa.Y2 = y0;
            cir.Wires.Add(wa);
            wa = new CWire();
            wa.X1 = x0 + 100;
            wa.Y1 = y0;
            wa.X2 = x0 + 120;
            wa.Y2 = y0;
            cir.Wires.Add(wa);
            // Example: XL = 0.0866 at f = 0.0628 gives 1.379 µH.
            L = XL / f;
            cir.Devices[1].schrift = L.ToString("0.###µH");

            if (Math.Abs(XC2) > 200)
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 500;
                cir.Devices.Add(dev);
            }
            else if (XC2 < 0)
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 100;
                dev.Y0 = y0 + 40;
                dev.Dir = "N";
                dev.x = 5;
                dev.y = -30;
                cir.Devices.Add(dev);
                CWire w = new CWire();
                w.X1 = x0 + 100;
                w.Y1 = y0;
                w.X2 = x0 + 100;
                w.Y2 = y0 + 20;
                cir.Wires.Add(w);
                w = new CWire();
                w.X1 = x0 + 100;
                w.Y1 = y0 + 60;
                w.X2 = x0 + 100;
                w.Y2 = y0 + 80;
                cir.Wires.Add(w);
                w = new CWire();
                w.X1 = x0;
                w.Y1 = y0 + 80;
                w.X2 = x0 + 120;
                w.Y2 = y0 + 80;
                cir.Wires.Add(w);
                C2 = 1 / XC2 / f;
                cir.Devices[2].schrift = (-C2).ToString("0.#pF");
            }
            else if (XC2 > 0)
            {
                dev = new CDevice();
                dev.Typ = "L";
                dev.X0 = x0 + 100;
                dev.Y0 = y0 + 40;
                dev.Dir = "N";
                dev.x = 5;
                dev.y = -10;
                cir.Devices.Add(dev);
                CWire w= new CWire();
                w.X1 = x0;
                w.Y1 = y0+80;
                w.X2 = x0 + 120;
                w.Y2 = y0+80;
                cir.Wires.Add(w);
                cir.Devices[2].schrift = (XC2 / f).ToString("0.##µH");
            }
            // Generator, load resistor, ground and input wires follow; the load reactance is drawn
            // by the sign of XA, as in CBW.setReRa.
            dev = new CDevice();
            dev.Typ = "RG";
            dev.X0 = x0 - 60;
            dev.Y0 = y0 + 40;
            dev.Dir = "E";
            dev.x = 0;
            dev.y = 50;
            dev.schrift = (RG*1000).ToString("#.##Ohm");
            cir.Devices.Add(dev);
            dev = new CDevice();
            dev.Typ = "RL";
            dev.X0 = x0 + 220;
            dev.Y0 = y0 + 40;
            dev.Dir = "E";
            dev.x = -40;
            dev.y = 50;
            dev.schrift = (RA*1000).ToString("#.##Ohm");
            cir.Devices.Add(dev);
            CWire w1 = new CWire();
            w1.X1 = x0 - 40;
            w1.Y1 = y0 + 80;
            w1.X2 = x0 + 220;
            w1.Y2 = y0 + 80;
            cir.Wires.Add(w1);
            w1 = new CWire();
            w1.X1 = x0 -40;
            w1.Y1 = y0;
            w1.X2 = x0;
            w1.Y2 = y0;
            cir.Wires.Add(w1);
            if (XA >= 0)
            {
                if (XA == 0)
                {
                    w1 = new CWire();
                    w1.X1 = x0 + 120;
                    w1.Y1 = y0;
                    w1.X2 = x0 + 220;
                    w1.Y2 = y0;
                    cir.Wires.Add(w1);
                }
                else
                {
                    dev = new CDevice();
                    dev.Typ = "L";
                    dev.X0 = x0 + 180;
                    dev.Y0 = y0;
                    dev.Dir = "E";
                    dev.x = -60;
                    dev.y = -30;
                    dev.schrift = "j" + (XA * 1000).ToString("0.#Ohm") + "  (" + (XA / f).ToString("0.##µH)");
                    dev.fflg = true;
                    cir.Devices.Add(dev);
                    w1 = new CWire();
                    w1.X1 = x0 + 100;
                    w1.Y1 = y0;
                    w1.X2 = x0 + 140;
                    w1.Y2 = y0;
                    cir.Wires.Add(w1);
                }
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 200;
                dev.Y0 = y0;
                dev.Dir = "E";
                dev.x = -70;
                dev.y = -40;
                dev.schrift = "-j" + (-XA * 1000).ToString("0.#Ohm") + "  (" + (-1 / f / XA).ToString("0.#pF)");
                dev.fflg = true;
                cir.Devices.Add(dev);
                w1 = new CWire();
                w1.X1 = x0+100;
                w1.Y1 = y0;
                w1.X2 = x0+180;
                w1.Y2 = y0;
                cir.Wires.Add(w1);
            }
            cir.xi = x0 - 40;
            cir.yi = y0+120;
            // Shows the QB just used; B is f·1000/(π·QB), which equals 2F/QB.
            cir.info = "F = " + (f * 1000.0 / 2.0 / Math.PI).ToString("#0.###MHz") + "    QB = " + QB.ToString("0.##")+ "    (B ca. "+(f * 1000.0 / Math.PI / QB).ToString("0.0#MHz)");
            // Steps Q for the next nextCollins call; initCollins sets it back to the minimum.
            QB++;
        }
    }
}
