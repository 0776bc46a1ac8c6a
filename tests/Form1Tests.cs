using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests
{
    static Form1 Open(string pfad = null)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Form1 form = new Form1(pfad ?? NewPath());
        form.Show();
        return form;
    }

    static string NewPath()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
    }

    static Control Find(Form1 form, string name)
    {
        return form.Controls.Find(name, true)[0];
    }

    // types the inputs as a user does, chooses the network and clicks "Berechnen"
    static CCircuit Calc(Form1 form, string tuner, string f, string re, string ra, string xa)
    {
        Find(form, "tbF").Text = f;
        Find(form, "tbRE").Text = re;
        Find(form, "tbRA").Text = ra;
        Find(form, "tbXA").Text = xa;
        ((ComboBox)Find(form, "cbTuner")).SelectedItem = tuner;
        ((Button)Find(form, "btnCalc")).PerformClick();
        return form.cir;
    }

    static string[] Labels(CCircuit cir)
    {
        return cir.Devices.Select(d => d.schrift).ToArray();
    }

    [Fact]
    public void SeriesFirstLNetworks()
    {
        using (Form1 form = Open())
        {
            CCircuit cir = Calc(form, "SSK 1", "7.1", "50", "200", "50");
            Assert.Equal(new[] { "248.7pF", "3.07µH", "50Ohm", "200Ohm", "j50Ohm  (1.12µH)" }, Labels(cir));
            Assert.Equal("F = 7.1MHz    QB = 1.8  (B ca. 7.88MHz)", cir.info);
            cir = Calc(form, "SSK 2", "7.1", "50", "200", "50");
            Assert.Equal(new[] { "2.02µH", "216.5pF", "50Ohm", "200Ohm", "j50Ohm  (1.12µH)" }, Labels(cir));
        }
    }

    [Fact]
    public void ShuntFirstLNetworks()
    {
        using (Form1 form = Open())
        {
            CCircuit cir = Calc(form, "PSK 1", "7.1", "50", "12", "-15");
            Assert.Equal(new[] { "797.8pF", "0.81µH", "50Ohm", "12Ohm", "-j15Ohm  (1494.4pF)" }, Labels(cir));
            Assert.Contains("QB = 3 ", cir.info);
            cir = Calc(form, "PSK 2", "7.1", "50", "12", "-15");
            Assert.Equal(new[] { "0.63µH", "3527.8pF" }, Labels(cir).Take(2));
            Assert.Contains("QB = 1.8 ", cir.info);
        }
    }

    [Fact]
    public void SchematicIsDrawnWithTheLoadInRed()
    {
        using (Form1 form = Open())
        {
            Calc(form, "SSK 1", "7.1", "50", "200", "50");
            Control pic = Find(form, "pictureBox1");
            Bitmap bmp = new Bitmap(pic.Width, pic.Height);
            pic.DrawToBitmap(bmp, new Rectangle(0, 0, pic.Width, pic.Height));
            // a plate of the series capacitor at (140, 50), a lead of the load's coil at (280, 50)
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(132, 50).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(245, 50).ToArgb());
        }
    }

    [Fact]
    public void CollinsShowsTheNextSolutionOnWeiter()
    {
        using (Form1 form = Open())
        {
            CCircuit cir = Calc(form, "Collins", "7.1", "50", "200", "50");
            Assert.Contains("QB = 1.8 ", cir.info);
            // "Weiter" goes on with the network worked out, not the one chosen now
            ((ComboBox)Find(form, "cbTuner")).SelectedItem = "MFJ-941E";
            ((Button)Find(form, "btnNext")).PerformClick();
            Assert.Equal(new[] { "466.7pF", "2.068µH", "322pF" }, Labels(cir).Take(3));
            Assert.Contains("QB = 2.8 ", cir.info);
        }
    }

    [Fact]
    public void MFJ941EShowsASettingAndTheNextOnWeiter()
    {
        using (Form1 form = Open())
        {
            CCircuit cir = Calc(form, "MFJ-941E", "7.1", "50", "200", "50");
            Assert.Equal(new[] { "120.48pF (4.4)", "3.1µH (H)", "59.09pF (7.5)" }, Labels(cir).Take(3));
            Assert.StartsWith("MFJ-941E    F = 7.1MHz", cir.info);
            ((Button)Find(form, "btnNext")).PerformClick();
            Assert.Equal(new[] { "86.39pF (6.1)", "4.1µH (G)", "41.57pF (8.4)" }, Labels(cir).Take(3));
        }
    }

    [Fact]
    public void MFJ971ShowsASettingAndTheNextOnWeiter()
    {
        using (Form1 form = Open())
        {
            CCircuit cir = Calc(form, "MFJ-971", "7.1", "50", "200", "50");
            Assert.Equal(new[] { "158.1pF (2.5)", "2.56µH (F)", "81.66pF (6.4)" }, Labels(cir).Take(3));
            ((Button)Find(form, "btnNext")).PerformClick();
            Assert.Equal(new[] { "90.11pF (6)", "3.95µH (G)", "43.41pF (8.3)" }, Labels(cir).Take(3));
        }
    }

    [Fact]
    public void MFJSaysSoWhenALoadCantBeMatchedAfterOneThatCould()
    {
        string info = null;
        Thread t = new Thread(() =>
        {
            using (Form1 form = Open())
            {
                Calc(form, "MFJ-941E", "7.1", "50", "200", "50");
                info = Calc(form, "MFJ-941E", "28", "50", "5000", "-5000").info;
            }
        });
        t.IsBackground = true;
        t.Start();
        Assert.True(t.Join(30000), "the window hangs");
        Assert.Equal("MFJ-941E : Keine Abstimmung möglich!", info);
    }

    [Fact]
    public void CableWithStub()
    {
        using (Form1 form = Open())
        {
            Find(form, "tbZk").Text = "50";
            Find(form, "tbVk").Text = "0.66";
            Find(form, "tbAk").Text = "0.05";
            CCircuit cir = Calc(form, "Kabel", "7.1", "50", "200", "50");
            Assert.Equal(new[] { "5.16m", "2.66m" }, Labels(cir).Take(2));
            Assert.Contains("Zo = 50Ohm; v = 0.66", cir.info);
        }
    }

    [Fact]
    public void CableFindsLengthsBetweenTheStepsOrSaysThereAreNone()
    {
        string[] open = null, shorted = null;
        string info = null;
        Thread t = new Thread(() =>
        {
            using (Form1 form = Open())
            {
                Find(form, "tbZk").Text = "50";
                Find(form, "tbVk").Text = "0.66";
                Find(form, "tbAk").Text = "0.05";
                open = Labels(Calc(form, "Kabel", "7.1", "50", "50", "0.3")).Take(2).ToArray();
                Find(form, "tbAk").Text = "0";
                shorted = Labels(Calc(form, "Kabel", "7.1", "50", "50", "1")).Take(2).ToArray();
                // no line brings 60 Ohm to 200 Ohm on a 50 Ohm cable
                info = Calc(form, "Kabel", "7.1", "200", "60", "0").info;
            }
        });
        t.IsBackground = true;
        t.Start();
        Assert.True(t.Join(30000), "the window hangs");
        Assert.Equal(new[] { "0.01m", "0.03m" }, open);
        Assert.Equal(new[] { "6.95m", "6.88m" }, shorted);
        Assert.Equal("Kabel : Keine Abstimmung möglich!", info);
    }

    [Fact]
    public void StoredCircuitsAreShownAgainFromTheFile()
    {
        string pfad = NewPath();
        using (Form1 form = Open(pfad))
        {
            Find(form, "tbName").Text = "Dipol";
            Find(form, "tbComment").Text = "40m";
            Calc(form, "SSK 1", "7.1", "50", "200", "50");
            ((Button)Find(form, "btnSave")).PerformClick();
            Find(form, "tbName").Text = "Langdraht";
            Find(form, "tbZk").Text = "50";
            Find(form, "tbVk").Text = "0.66";
            Find(form, "tbAk").Text = "0.05";
            Calc(form, "Kabel", "7.1", "50", "200", "50");
            ((Button)Find(form, "btnSave")).PerformClick();
        }
        using (Form1 form = Open(pfad))
        {
            ListBox list = (ListBox)Find(form, "lbCircuits");
            Assert.Equal(new[] { "Dipol", "Langdraht" }, list.Items.Cast<string>());
            Assert.Equal("Kabel", Find(form, "cbTuner").Text);
            Assert.Equal("0.66", Find(form, "tbVk").Text);
            Assert.Equal(new[] { "5.16m", "2.66m" }, Labels(form.cir).Take(2));
            list.SelectedIndex = 0;
            Assert.Equal(new[] { "248.7pF", "3.07µH" }, Labels(form.cir).Take(2));
            Assert.Equal("Dipol", Find(form, "tbName").Text);
            Assert.Equal("40m", Find(form, "tbComment").Text);
            Assert.Equal("200", Find(form, "tbRA").Text);
            // "Speichern" on a stored circuit stores it where it is
            Find(form, "tbName").Text = "Dipol 40m";
            ((Button)Find(form, "btnSave")).PerformClick();
        }
        using (Form1 form = Open(pfad))
        {
            ListBox list = (ListBox)Find(form, "lbCircuits");
            Assert.Equal(new[] { "Dipol 40m", "Langdraht" }, list.Items.Cast<string>());
            Assert.Equal(new[] { "248.7pF", "3.07µH" }, Labels(form.cir).Take(2));
            list.SelectedIndex = 1;
            Assert.Equal(new[] { "5.16m", "2.66m" }, Labels(form.cir).Take(2));
        }
        // a file that holds other things than circuits is not read
        CPersistenz.saveObject(new Version(1, 0), pfad);
        Assert.Throws<SerializationException>(() => new Form1(pfad));
        File.Delete(pfad);
    }

    [Fact]
    public void WeiterLeavesAStoredCircuitAsItWas()
    {
        string pfad = NewPath();
        using (Form1 form = Open(pfad))
        {
            CCircuit stored = Calc(form, "Collins", "7.1", "50", "200", "50");
            ((Button)Find(form, "btnSave")).PerformClick();
            Calc(form, "SSK 1", "7.1", "50", "200", "50");
            ((Button)Find(form, "btnSave")).PerformClick();
            ((ListBox)Find(form, "lbCircuits")).SelectedIndex = 0;
            ((ComboBox)Find(form, "cbTuner")).SelectedItem = "Collins";
            string[] labels = Labels(stored);
            string info = stored.info;
            ((Button)Find(form, "btnNext")).PerformClick();
            Assert.Same(stored, form.cir);
            Assert.Equal(labels, Labels(form.cir));
            Assert.Equal(info, form.cir.info);
        }
        File.Delete(pfad);
    }
}
