using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests
{
    static Form1 Open()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Form1 form = new Form1();
        form.Show();
        return form;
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
}
