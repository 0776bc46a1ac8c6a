using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	/// <summary>
	/// Calculates the settings of an MFJ antenna tuner (C-L-C network)
	/// for a given generator resistance and a complex load
	/// </summary>
	static public class CMFJ
	{
		static private double f;
		static private double RG;
		static private double RA;
		static private double XA;
		static private double L;
		static private double C1;
		static private double C2;
		//der erreichbare Abstimmbereich für beide C's
		static private double Cmax = 208.0;
		static private double Cmin = 10.0;
	
		//Werte der Spule des MFJ 941E (raascal-Coils)
		static double[] laWert1 = {0.71, 0.95, 1.46, 2.15, 3.1, 4.1, 6.44, 9.14, 12.27, 15.65, 20.0, 32.0};

		static string[] laCode1 = {"L", "K", "J", "I", "H", "G", "F", "E", "D", "C", "B", "A"};
		//Werte der Spule des MFJ 971 (Toroid Cores)
		static double[] laWert2 = {0.7, 0.82, 1.09, 1.48, 1.98, 2.56, 3.95, 5.57, 7.35, 9.19, 11.07, 12.9};

		static string[] laCode2 = {"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L"};
		static private double QB;

		//Startpunkt für die Darstellung des Prinzips
		static public int x0 = 100;
		static public int y0 = 60;

		static private CCircuit cir = null;
		static private int ix = 0; //index zur Spule zum reinschreiben der Werte
		static private bool succ = false; //Anpassung erfolgreich

		///
		/// Initialize the MFJ-Network
		///
		static public void initMFJ(double _f, double _re, double _ra, double _xa, CCircuit _cir)
		{
			// Must run before nextMFJ. It resets the search to the first coil tap and clears any
			// earlier success.
			cir = _cir;
			ix = 0;
			succ = false;
			//load vars
			f = _f;
			// Units follow from the labels: resistances and reactances in kΩ, f as angular
			// frequency in 10^9 rad/s, L in µH, C in pF. For example, RG = 0.05 is shown as 50Ohm.
			RG = _re;
			RA = _ra;
			XA = _xa;

			//draw schematics

			//C
			cir.Devices.Add(new CDevice { Typ = "C", X0 = x0+20, Y0 = y0, Dir = "E", x = -70, y = -50 });
			cir.Wires.Add(new CWire { X1 = x0+40, Y1 = y0, X2 = x0+50, Y2 = y0 });

			//L
			cir.Devices.Add(new CDevice { Typ = "L", X0 = x0+50, Y0 = y0+40, Dir = "N", x = 5, y = 0 });

			//C
			cir.Devices.Add(new CDevice { Typ = "C", X0 = x0+80, Y0 = y0, Dir = "E", x = -30, y = -50 });
			cir.Wires.Add(new CWire { X1 = x0+50, Y1 = y0, X2 = x0+60, Y2 = y0 });

			//boden
			cir.Wires.Add(new CWire { X1 = x0-40, Y1 = y0+80, X2 = x0+220, Y2 = y0+80 });

			//links
			cir.Wires.Add(new CWire { X1 = x0-40, Y1 = y0, X2 = x0, Y2 = y0 });
			cir.Devices.Add(new CDevice { Typ = "RG", X0 = x0-60, Y0 = y0+40, Dir = "E", x = 0, y = 45, schrift = (RG*1000.0).ToString("#.##Ohm") });

			//rechts
			cir.Devices.Add(new CDevice { Typ = "RL", X0 = x0+220, Y0 = y0+40, Dir = "E", x = -40, y = 45, schrift = (RA*1000.0).ToString("#.##Ohm") });
			
			if (XA>=0) 
			{
				//inductive
				if (XA==0)
				{
					//no reactance, straight wire
					cir.Wires.Add(new CWire { X1 = x0+100, Y1 = y0, X2 = x0+220, Y2 = y0 });
				}
				else
				{
					cir.Devices.Add(new CDevice { Typ = "L", X0 = x0+180, Y0 = y0, Dir = "E", x = -50, y = -30, schrift = "j"+(XA*1000.0).ToString("0.#Ohm")+"  ("+(XA/f).ToString("0.##µH)"), fflg = true });
					cir.Wires.Add(new CWire { X1 = x0+100, Y1 = y0, X2 = x0+140, Y2 = y0 });
				}
			}
			else
			{
				//capactive
				cir.Devices.Add(new CDevice { Typ = "C", X0 = x0+200, Y0 = y0, Dir = "E", x = -70, y = -35, schrift = "-j"+((-XA)*1000.0).ToString("0.#Ohm")+"  ("+(-1.0/f/XA).ToString("0.#pF)"), fflg = true });
				cir.Wires.Add(new CWire { X1 = x0+100, Y1 = y0, X2 = x0+180, Y2 = y0 });
			}


		}

		/// 
		/// calculates QB of MFJ-Network
		///
		
		static private double calcQB(double r1, double r2, double c1, double c2, double l)
		{
			double xc1 = -1.0/c1/f;
			double xc2 = -1.0/c2/f;
			double xc2r = xc2 + XA;
			double w = f*l;

			double rp1 = (r1*r1+xc1*xc1)/r1;
			
			double rs1 = (r1*r1+xc1*xc1)/xc1;


			double rs2 = (r2*r2+xc2r*xc2r)/xc2r;

			double erg = 0d;
			// A positive rs2 divides by rs1; otherwise it divides by the coil reactance w.
			if (rs2>0) //positives xc2
				erg = rp1 / rs1;
			else //negatives xc2 (liegt unter l)
				erg = rp1 / w;
			return erg;
		}

		///
		///Berechne wie man L auf einen Abschlusswiderstand anpaßt
		///und C1 und C2 davor und dahinter
		///
		static private void calcC(double R1, double R2)
		{
			double e = R2 * (R1 - R2);
			double f2 = R1*R1 * e + f*f * L*L * (2.0*R2 * R1 - R2*R2 - R1*R1);
			
			double a = e / f2;
			double b = -2.0*f*L * e / f2;
			
			
			double c = -b / 2.0;
			double wu = Math.Sqrt( (b*b) / 4.0 - a);
			// Even ix takes the + root and odd ix the − root, so each coil tap is tried with both
			// solutions. A negative discriminant or R1 == R2 gives NaN, which fails the range
			// check in nextMFJ.
			if ((ix % 2)==0) c = c+wu;
			else c = c-wu;
			
			C1 = c/f;
			C2 = Math.Sqrt(R1 * C1*C1 / (R2 - f*f * C1*C1 * R1*R2 * (R2 - R1)));
	
		}

		/// 
		/// calculates next step: in index
		/// 
		static public bool nextMFJ(CCircuit cir, int typ)
		{
			string sL="";
			string tuner = "";
			if (typ == 1)
			{
				sL = laCode1[ix/2];
				L = laWert1[ix/2];
				tuner = "MFJ-941E";
			}
			else if (typ == 2)
			{
				sL = laCode2[ix/2];
				L = laWert2[ix/2];
				tuner = "MFJ-971";
			}
			bool abort = false;
			// RL geringer RG
			if (RG >= RA) 
			{
				calcC(RG, RA);	// RH, RN
				QB = calcQB(RG, RA, C1, C2, L);	// QB von RH und RN
				
				// Adjusts the output capacitor so that it, in series with the load reactance XA,
				// gives the reactance found for the pure resistance: 1/C2' = 1/C2 + f·XA.
				C2 = 1/(f*XA + 1/C2);
				if (C1>=Cmin & C1<=Cmax & C2>=Cmin & C2<=Cmax)
				{
					setMFJResults(L,C1,C2, sL, tuner);
					abort = true;
					succ = true;
				}
			}
			else 
			{
				calcC(RA, RG);	// RH, RN
				QB = calcQB(RA, RG, C2, C1, L);
				
				// Same compensation, here on C1 because the roles are swapped. The results are
				// passed in swapped order so that Devices[0] stays on the generator side.
				C1 = 1/(f*XA + 1/C1);
				if (C1>=Cmin & C1<=Cmax & C2>=Cmin & C2<=Cmax)
				{
					setMFJResults(L,C2,C1, sL, tuner);
					abort = true;
					succ = true;
				}
			}
			ix ++;
			// 12 coil taps times 2 roots gives 24 steps; after the last one the search wraps to
			// the start.
			if (ix > 23)
			{
				ix = 0;
				if (!succ)
				{
					abort = true;
					// This message goes to the cir passed in here, while results go to the one
					// given to initMFJ.
					cir.info = tuner + " : Keine Abstimmung möglich!";
				}
			}
			return abort;
		}

		///
		/// MFJ Element Beschriften
		///
		static private void setMFJResults(double l, double c1, double c2, string code, string tuner)
		{
			// The dial reads 0 at Cmax and 10 at Cmin. For example, 109 pF gives 10·99/198 = 5.0.
			string s0 =  " ("+(10.0*(Cmax-c1)/(Cmax-Cmin)).ToString("#.#)");
			// Indices 0 to 2 rely on initMFJ adding C, L, C first.
			cir.Devices[0].schrift = c1.ToString("0.##pF")+s0;
			string s1 = l.ToString("0.##µH")+" ("+code+")";
			cir.Devices[1].schrift = s1;
			string s2 =  " ("+(10.0*(Cmax-c2)/(Cmax-Cmin)).ToString("0.#)");
			cir.Devices[2].schrift = c2.ToString("0.##pF")+s2;
			cir.xi = x0-80;
			cir.yi = y0+110;
			// Bandwidth is 2·F/QB, so 14 MHz with QB 10 gives 2.8 MHz.
			cir.info = tuner + "    F = " + (f*1000.0 / 2.0/Math.PI).ToString("#0.###MHz") + 
				"     QB = "+QB.ToString("0.##") + "   (B ca. " + 
				(f*1000.0 / Math.PI/QB).ToString("0.0#MHz)");
		}
	}
}
