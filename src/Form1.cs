/*
 * Keeps a list of tuner circuits in one file, works out new circuits from the entered frequency
 * and load values, and draws whatever cir holds. Calculate puts a fresh circuit into both cir and
 * calc. Next keeps stepping that circuit only while cir is still calc, since picking a stored
 * entry swaps cir out. Save copies the inputs into cir, adds it to the list if new and rewrites
 * the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        internal CCircuit cir = new CCircuit();
        private CCircuitDB db = new CCircuitDB();
        private string pfad;
        private CCircuit calc; // the circuit "Berechnen" worked out last
        private string netz;   // and its network, the one "Weiter" goes on with

        public Form1(string _pfad)
        {
            InitializeComponent();
            pfad = _pfad;
            cbTuner.SelectedIndex = 0;
            if (File.Exists(pfad))
            {
                db = (CCircuitDB)CPersistenz.loadObject(pfad);
                cbTuner.SelectedItem = db.Tuner;
                foreach (CCircuit c in db.Circuits) lbCircuits.Items.Add(c.Name);
                // Raises SelectedIndexChanged, which makes cir the stored circuit and fills the
                // input boxes from it.
                lbCircuits.SelectedIndex = db.ctr;
            }
            tbZk.Text = db.Zk.ToString();
            tbVk.Text = db.Vk.ToString();
            tbAk.Text = db.Ak.ToString();
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            // All inputs are scaled by 1/1000, and f is also multiplied by 2·π, so a tbF of 7000
            // gives f ≈ 43.98.
            double f = 2 * Math.PI * double.Parse(tbF.Text) / 1000;
            double re = double.Parse(tbRE.Text) / 1000;
            double ra = double.Parse(tbRA.Text) / 1000;
            double xa = double.Parse(tbXA.Text) / 1000;
            // The same new object goes into cir and calc, so Next can tell that this circuit is
            // still the one on screen.
            cir = calc = new CCircuit();
            // Remembered so that a later change of the combo box doesn't change what Next
            // continues with.
            netz = cbTuner.Text;
            // Text that matches no case leaves cir as the new circuit, with no init call.
            switch (cbTuner.Text)
            {
                case "SSK 1": CBW.initBW(f, re, ra, xa); CBW.setSSK1(cir); break;
                case "SSK 2": CBW.initBW(f, re, ra, xa); CBW.setSSK2(cir); break;
                case "PSK 1": CBW.initBW(f, re, ra, xa); CBW.setPSK1(cir); break;
                case "PSK 2": CBW.initBW(f, re, ra, xa); CBW.setPSK2(cir); break;
                case "Collins": CCollins.initCollins(f, re, ra, xa, cir); CCollins.nextCollins(); break;
                case "MFJ-941E":
                // Both MFJ models share one search, and nextMFJ picks variant 1 or 2 from netz.
                case "MFJ-971": CMFJ.initMFJ(f, re, ra, xa, cir); nextMFJ(); break;
                case "Kabel":
                    CKabel.initTrans(f, re, ra, xa, cir, double.Parse(tbZk.Text), double.Parse(tbVk.Text), double.Parse(tbAk.Text));
                    break;
            }
            pictureBox1.Invalidate();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Before any calculation calc is null, and after a list pick cir is a stored circuit.
            // Either way Next does nothing, which also keeps netz from being read while it is
            // null.
            if (cir != calc) return;
            if (netz == "Collins") CCollins.nextCollins();
            if (netz.StartsWith("MFJ")) nextMFJ();
            pictureBox1.Invalidate();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            cir.Name = tbName.Text;
            cir.F = tbF.Text;
            cir.RE = tbRE.Text;
            cir.RA = tbRA.Text;
            cir.XA = tbXA.Text;
            cir.Comment = tbComment.Text;
            // The tuner and cable values belong to the whole database, not to the circuit.
            db.Tuner = cbTuner.Text;
            db.Zk = double.Parse(tbZk.Text);
            db.Vk = double.Parse(tbVk.Text);
            db.Ak = double.Parse(tbAk.Text);
            int i = db.Circuits.IndexOf(cir);
            if (i >= 0) lbCircuits.Items[i] = cir.Name;
            else
            {
                db.Circuits.Add(cir);
                // Circuits.Add must come first, because selecting the new row raises
                // SelectedIndexChanged, which reads db.Circuits at that index.
                lbCircuits.SelectedIndex = lbCircuits.Items.Add(cir.Name);
            }
            CPersistenz.saveObject(db, pfad);
        }

        // shows a stored circuit with its inputs, without a new calculation
        private void lbCircuits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored so the constructor can reselect this entry on the next start.
            db.ctr = lbCircuits.SelectedIndex;
            cir = db.Circuits[db.ctr];
            tbName.Text = cir.Name;
            tbF.Text = cir.F;
            tbRE.Text = cir.RE;
            tbRA.Text = cir.RA;
            tbXA.Text = cir.XA;
            tbComment.Text = cir.Comment;
            pictureBox1.Invalidate();
        }

        // the next setting of the MFJ tuner worked out, or that it can't match the load
        private void nextMFJ()
        {
            while (!CMFJ.nextMFJ(cir, netz == "MFJ-941E" ? 1 : 2)) ;
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            CDrawPlus.drawRaster(g);
            foreach (CWire w in cir.Wires)
                CDrawPlus.drawWire(w.X1, w.Y1, w.X2, w.Y2, 1, 1, g);
            foreach (CDevice d in cir.Devices)
            {
                // Devices with fflg set get 6 instead of 1 for this argument, and a red label.
                CDrawPlus.drawDevice(d.Typ, d.X0, d.Y0, d.Dir, d.SF, d.fflg ? 6 : 1, g);
                g.DrawString(d.schrift, Font, d.fflg ? Brushes.Red : Brushes.Black, d.X0 + d.x, d.Y0 + d.y);
            }
            g.DrawString(cir.info, Font, Brushes.Black, cir.xi, cir.yi);
        }
    }
}
