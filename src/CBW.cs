/*
 * Computes two-element matching networks between a generator resistance RG and a load RA + jXA,
 * and draws a chosen solution into a CCircuit. initBW must run first. It fills the shared static
 * fields with two "SSK" solutions, where the series element sits on the generator side and the
 * shunt element across the load, and two "PSK" solutions, where the shunt element sits on the
 * generator side. All of these are already converted to display values. Each of setSSK1/2 and
 * setPSK1/2 adds its two elements and sets QB, then finishes through setReRa, which draws the
 * generator, the load and an info line built from that QB.
 */
using System;

namespace WindowsFormsApplication1
{
    public static class CBW
    {
        /// <summary>
        /// Drawing origin: every coordinate this class places is an offset from x0, y0.
        /// </summary>
        public static int x0 = 100;
        public static int y0 = 50;

        /// <summary>
        /// Frequency factor used for every unit conversion: a reactance X gives X/f shown in µH and
        /// 1/(f·X) shown in pF, and f·1000/(2π) is shown as MHz.
        /// </summary>
        static double f;
        /// <summary>
        /// Resistances and reactances share one unit, which is multiplied by 1000 when shown as
        /// Ohm.
        /// </summary>
        static double RG;
        static double RA;
        static double XA;
        /// <summary>
        /// Display values: a non-negative reactance X is stored as X/f rounded to 2 places (µH),
        /// and a negative one as 1/(f·X) rounded to 1 place. That second value stays negative and
        /// is shown negated as pF, so the sign still separates inductor from capacitor.
        /// </summary>
        static double SXS1;
        static double SXS2;
        static double SXP1;
        static double SXP2;
        static double PXS1;
        static double PXS2;
        static double PXP1;
        static double PXP2;
        /// <summary>
        /// Q of the last drawn network; each set method overwrites it before setReRa formats it
        /// into the info text.
        /// </summary>
        static double QB;
        public static void initBW(double _f, double _rg, double _ra, double _xa)
        {
            f = _f;
            RG = _rg;
            RA = _ra;
            XA = _xa;
            double a, b, x_, x, xp;
            // The SSK shunt reactance solves x² + a·x + b = 0. Example with XA = 0, RG = 0.05 and
            // RA = 0.2: a = 0 and b = −0.01333, so x_ = +0.1155 and x = −0.1155. If a²/4 < b,
            // Math.Sqrt returns NaN and every value derived from it becomes NaN.
            a = 2 * RG * XA / (RG - RA);
            b = RG * (RA * RA + XA * XA) / (RG - RA);
            x_ = -a / 2 + Math.Sqrt(a * a / 4 - b);
            x = -a / 2 - Math.Sqrt(a * a / 4 - b);

            // Series reactance paired with each shunt root. Continuing the example, Xs1 =
            // −0.1155·0.04/0.05333 = −0.0866, so x_ gives an inductive shunt and Xs1 a capacitive
            // series element.
            double Xs1 =  -x_ * (RA * RA + x_ * XA + XA * XA) / (RA * RA + x_ * x_ + 2 * x_ * XA + XA * XA);
            double Xs2 =  -x* (RA * RA + x * XA + XA * XA) / (RA * RA + x * x + 2 * x * XA + XA * XA);
            // With f = 0.0628 the shunt reactance 0.1155 becomes SXP1 = 1.84 (µH), and Xs1 =
            // −0.0866 becomes SXS1 ≈ −183.9 (shown as pF).
            if (Xs1 >= 0) SXS1 = Math.Round(Xs1 / f, 2); else SXS1 = Math.Round(1.0 / f / Xs1, 1);
            if (x_ >= 0) SXP1 = Math.Round(x_ / f, 2); else SXP1 = Math.Round(1.0 / f / x_, 1);
            if (Xs2 >= 0) SXS2 = Math.Round(Xs2 / f, 2); else SXS2 = Math.Round(1.0 / f / Xs2, 1);
            if (x >= 0) SXP2 = Math.Round(x / f, 2); else SXP2 = Math.Round(1.0 / f / x, 1);

            // The PSK quadratic reduces to (x + XA)² = RA·(RG − RA), so real roots need RG ≥ RA.
            // Example with XA = 0, RG = 0.05 and RA = 0.01: x_ = +0.02 and x = −0.02.
            a = 2 * XA;
            b = XA * XA + RA * RA - RA * RG;
            x_ = -a / 2 + Math.Sqrt(a * a / 4 - b);
            x = -a / 2 - Math.Sqrt(a * a / 4 - b);

            // Shunt reactance that makes RA in series with x + XA look like RG: for the example,
            // xp = −(0.0001 + 0.0004)/0.02 = −0.025. A root with x = −XA divides by zero here.
            xp = -(RA * RA + x_ * x_ + 2 * x_ * XA + XA * XA) / (x_ + XA);
            double xp2 = -(RA * RA + x* x + 2 * x * XA + XA * XA) / (x + XA);
            if (xp >= 0) PXP1 = Math.Round(xp / f, 2); else PXP1 = Math.Round(1.0 / f / xp, 1);
            if (x_ >= 0) PXS1 = Math.Round(x_ / f, 2); else PXS1 = Math.Round(1.0 / f / x_, 1);
            if (xp2 >= 0) PXP2 = Math.Round(xp2 / f, 2); else PXP2 = Math.Round(1.0 / f / xp2, 1);
            if (x >= 0) PXS2 = Math.Round(x / f, 2); else PXS2 = Math.Round(1.0 / f / x, 1);
        }

        /// <summary>
        /// Adds the parts every network shares: the generator resistor on the left, the load
        /// resistor on the right, the ground wire at y0+80, the input wire and the load reactance.
        /// XA = 0 draws a plain wire, XA &gt; 0 an inductor and XA &lt; 0 a capacitor, each
        /// labelled in ohms and in its converted value. It reads QB, so callers must set QB first.
        /// </summary>
        private static void setReRa(CCircuit cir)
        {
            CDevice dev;
            dev = new CDevice();
            dev.Typ = "RG";
            dev.X0 = x0 - 60;
            dev.Y0 = y0 + 40;
            dev.Dir = "E";
            dev.y = 45;
            dev.schrift = (RG * 1000).ToString("#.##Ohm");
            cir.Devices.Add(dev);
            dev = new CDevice();
            dev.Typ = "RL";
            dev.X0 = x0 + 220;
            dev.Y0 = y0 + 40;
            dev.Dir = "E";
            dev.x = -40;
            dev.y = 45;
            dev.schrift = (RA * 1000).ToString("#.##Ohm");
            cir.Devices.Add(dev);
            CWire w = new CWire();
            w.X1 = x0 - 40;
            w.Y1 = y0 + 80;
            w.X2 = x0 + 220;
            w.Y2 = y0 + 80;
            cir.Wires.Add(w);
            w = new CWire();
            w.X1 = x0 - 40;
            w.Y1 = y0;
            w.X2 = x0;
            w.Y2 = y0;
            cir.Wires.Add(w);
            if (XA>=0)
            {
                if(XA==0)
                {
                    w = new CWire();
                    w.X1 = x0 + 100;
                    w.Y1 = y0;
                    w.X2 = x0 + 220;
                    w.Y2 = y0;
                    cir.Wires.Add(w);
                }
                else
                {
                    dev = new CDevice();
                    dev.Typ = "L";
                    dev.X0 = x0 + 180;
                    dev.Y0 = y0;
                    dev.Dir = "E";
                    dev.x = -60;
                    dev.y = -35;
                    dev.schrift = "j" + (XA * 1000).ToString("0.#Ohm") + "  (" + (XA / f).ToString("0.##µH)");
                    dev.fflg = true;
                    cir.Devices.Add(dev);
                    w = new CWire();
                    w.X1 = x0 + 100;
                    w.Y1 = y0;
                    w.X2 = x0 + 140;
                    w.Y2 = y0;
                    cir.Wires.Add(w);
                }
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 200;
                dev.Y0 = y0;
                dev.Dir = "E";
                dev.x = -80;
                dev.y = -35;
                dev.schrift = "-j" + (-XA * 1000).ToString("0.#Ohm") + "  (" + (-1 / f / XA).ToString("0.#pF)");
                dev.fflg = true;
                cir.Devices.Add(dev);
                w = new CWire();
                w.X1 = x0 + 100;
                w.Y1 = y0;
                w.X2 = x0 + 180;
                w.Y2 = y0;
                cir.Wires.Add(w);
            }
            w = new CWire();
            w.X1 = x0;
            w.Y1 = y0 + 80;
            w.X2 = x0 + 100;
            w.Y2 = y0 + 80;
            cir.Wires.Add(w);
            cir.xi = x0 - 60;
            cir.yi = y0 + 115;
            // B is f·1000/(π·QB), which equals 2F/QB: for F = 10 MHz (f ≈ 0.0628) and QB = 5 it
            // shows B ca. 4 MHz.
            cir.info = "F = " + (f*1000.0/2.0/Math.PI).ToString("#0.###MHz") + "    QB = " + QB.ToString("0.#") + "  (B ca. " + (f * 1000.0 /Math.PI/ QB).ToString("0.0#MHz)");
        }

        /// <summary>
        /// Draws the series element at x0+40 and the shunt element at x0+80 from display values. A
        /// non-negative value draws an inductor and a negative one a capacitor labelled with its
        /// negation, and the capacitor branches add lead wires that the inductor branches omit.
        /// </summary>
        private static void setSSK(CCircuit cir, double xs, double xp)
        {
            CDevice dev;
            CWire w;
            if (xs >= 0)
            {
                dev = new CDevice();
                dev.Typ = "L";
                dev.X0 = x0 + 40;
                dev.Y0 = y0;
                dev.Dir = "E";
                dev.x = -20;
                dev.y = -35;
                dev.schrift = xs.ToString()+"µH";
                cir.Devices.Add(dev);
                w = new CWire();
                w.X1 = x0 + 80;
                w.Y1 = y0;
                w.X2 = x0 + 100;
                w.Y2 = y0;
                cir.Wires.Add(w);
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 40;
                dev.Y0 = y0;
                dev.Dir = "E";
                dev.x = -20;
                dev.y = -40;
                dev.schrift = (-xs).ToString()+"pF";
                cir.Devices.Add(dev);
                w = new CWire();
                w.X1 = x0;
                w.Y1 = y0;
                w.X2 = x0 + 20;
                w.Y2 = y0;
                cir.Wires.Add(w);
                w = new CWire();
                w.X1 = x0 + 60;
                w.Y1 = y0;
                w.X2 = x0 + 100;
                w.Y2 = y0;
                cir.Wires.Add(w);
            }
            if (xp >= 0)
            {
                dev = new CDevice();
                dev.Typ = "L";
                dev.X0 = x0 + 80;
                dev.Y0 = y0 + 40;
                dev.Dir = "S";
                dev.x = 15;
                dev.schrift = xp.ToString()+"µH";
                cir.Devices.Add(dev);
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 80;
                dev.Y0 = y0 + 40;
                dev.Dir = "N";
                dev.x = -80;
                dev.y = -5;
                dev.schrift = (-xp).ToString()+"pF";
                cir.Devices.Add(dev);
                w = new CWire();
                w.X1 = x0 + 80;
                w.Y1 = y0;
                w.X2 = x0 + 80;
                w.Y2 = y0 + 20;
                cir.Wires.Add(w);
                w = new CWire();
                w.X1 = x0 + 80;
                w.Y1 = y0 + 60;
                w.X2 = x0 + 80;
                w.Y2 = y0 + 80;
                cir.Wires.Add(w);
            }
            // QB is |Xs|/RG, rebuilt from the rounded display value: f·xs for an inductor and
            // −1/(f·xs) for a capacitor. Example: Xs magnitude 0.0866 with RG = 0.05 gives QB ≈
            // 1.73. An xs of exactly 0 takes the second branch and divides by zero.
            if (xs > 0) QB = f * xs / RG; else QB = -1.0 / f / xs / RG;
            // Must come after the QB assignment, because setReRa puts QB into the info text.
            setReRa(cir);
        }
        /// <summary>
        /// Draws the first SSK solution from the values initBW stored.
        /// </summary>
        public static void setSSK1(CCircuit circ)
        {
            setSSK(circ, SXS1, SXP1);
        }
        public static void setSSK2(CCircuit circ)
        {
            setSSK(circ, SXS2, SXP2);
        }
        /// <summary>
        /// Recomputes QB for a PSK network with a reactive load. The display values are first
        /// turned back into reactances, using f·v for inductors and 1/(v·f) for capacitors. Then,
        /// depending on the signs of xp2, XA and xs, one of xs, XA or xp2 is chosen, and QB is its
        /// magnitude over RA.
        /// </summary>
        private static void QB_PSK(double xp, double xs)
        {
            if (xp > 0) xp = f * xp; else xp = 1.0 / xp / f;
            if (xs > 0) xs = f * xs; else xs = 1.0 / xs / f;
            double xp1 = 1.0 / (1.0 / RG + RG / xp / xp);
            // Series-equivalent reactance of RG in parallel with jxp: RG²·X/(RG² + X²), written as
            // 1/(1/X + X/RG²).
            double xp2 = 1.0 / (1.0 / xp + xp / RG / RG);
            double xpp = 0.0;
            // A negative xp2 with capacitive XA takes xs, and otherwise takes XA or xp2 depending
            // on the sign of xs. A non-negative xp2 mirrors this: inductive XA takes xs.
            if (xp2 < 0)
            {
                if (XA < 0) xpp = xs;
                else
                {
                    if (xs < 0) xpp = XA;
                    else xpp = xp2;
                }
            }
            else
            {
                if (XA < 0)
                {
                    if (xs < 0) xpp = xp2;
                    else xpp = XA;
                }
                else xpp = xs;
            }
            QB = Math.Abs(xpp / RA);
        }
        /// <summary>
        /// Draws the shunt element at x0+20 and the series element at x0+60, using the same sign
        /// rule as setSSK.
        /// </summary>
        private static void setPSK(CCircuit cir, double xp, double xs)
        {
            CDevice dev;
            CWire w;
            if (xp > 0)
            {
                dev = new CDevice();
                dev.Typ = "L";
                dev.X0 = x0 + 20;
                dev.Y0 = y0 + 40;
                dev.Dir = "S";
                dev.x = 15;
                dev.schrift = xp.ToString()+"µH";
                cir.Devices.Add(dev);
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 20;
                dev.Y0 = y0 + 40;
                dev.Dir = "N";
                dev.x = 0;
                dev.y = 10;
                dev.schrift = (-xp).ToString()+ "pF";
                cir.Devices.Add(dev);
                w = new CWire();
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
            }
            if (xs > 0)
            {
                dev = new CDevice();
                dev.Typ = "L";
                dev.X0 = x0 + 60;
                dev.Y0 = y0;
                dev.Dir = "E";
                dev.x = -20;
                dev.y = -35;
                dev.schrift = xs.ToString()+"µH";
                cir.Devices.Add(dev);
                w = new CWire();
                w.X1 = x0;
                w.Y1 = y0;
                w.X2 = x0 + 20;
                w.Y2 = y0;
                cir.Wires.Add(w);
            }
            else
            {
                dev = new CDevice();
                dev.Typ = "C";
                dev.X0 = x0 + 60;
                dev.Y0 = y0;
                dev.Dir = "E";
                dev.x = -20;
                dev.y = -40;
                dev.schrift = (-xs).ToString()+"pF";
                cir.Devices.Add(dev);
                w = new CWire();
                w.X1 = x0;
                w.Y1 = y0;
                w.X2 = x0 + 40;
                w.Y2 = y0;
                cir.Wires.Add(w);
                w = new CWire();
                w.X1 = x0 + 80;
                w.Y1 = y0;
                w.X2 = x0 + 100;
                w.Y2 = y0;
                cir.Wires.Add(w);
            }
            // For a resistive load QB = RG/|Xp|: RG/(f·xp) for an inductor and −RG·f·xp for a
            // capacitor. Example: RG = 0.05 with Xp = −0.025 gives QB = 2. A nonzero XA replaces
            // this value through QB_PSK.
            if (xp > 0) QB = RG / f / xp; else QB = -RG * f * xp;
            if (XA != 0) QB_PSK(xp, xs);
            // Runs last, so the info text uses the final QB.
            setReRa(cir);
        }
        public static void setPSK1(CCircuit circ)
        {
            setPSK(circ, PXP1, PXS1);
        }
        public static void setPSK2(CCircuit circ)
        {
            setPSK(circ, PXP2, PXS2);
        }

    }
}
