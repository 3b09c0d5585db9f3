/*
 * Drives both memorial commands through HOST as the CAD program would: OPEN loads a drawing, RUN
 * finds and invokes the command, and a WinForms timer reaches the modal window while ShowDialog
 * blocks the test. Each test's checks run inside that window and any failure is rethrown once it
 * closes. The tests cover the point listing and perimeter, point renaming, the situation and datum
 * lists, the precision lists, saved settings, resizing and the carry of rounded seconds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MEMORIALGERAL;
using MEMORIALINCRA;
using Microsoft.VisualBasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MEMORIALTESTS
{
    /// <summary>
    /// The tests expect six listed lines, so this drawing has five vertices plus the closing repeat
    /// of the first.
    /// </summary>
    static readonly string SAMPLE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SAMPLE.txt");

    // Opens the drawing, runs the command through the stand-in host and, once its window shows,
    // runs ACT on it and closes it. Returns the window, or null when none opened.
    static Form RUN(string drawing, string command, Action<Form> act = null)
    {
        HOST.OPEN(drawing);
        Form SHOWN = null;
        Exception ERR = null;
        // ShowDialog pumps messages, so this timer ticks on the same thread while the modal window
        // is open; each tick polls every 200 ms until the window is visible.
        Timer T = new Timer { Interval = 200 };
        T.Tick += (s, e) =>
        {
            SHOWN = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Visible);
            if (SHOWN == null)
                return;
            T.Stop();
            // An exception thrown inside the tick would escape into the dialog's message loop, so
            // it is kept and rethrown after RUN returns, with its original stack.
            try { act?.Invoke(SHOWN); } catch (Exception X) { ERR = X; }
            // Closing ends ShowDialog, which lets HOST.RUN return.
            SHOWN.Close();
        };
        T.Start();
        try { HOST.RUN(typeof(FormMEMORIALGERAL).Assembly, command); }
        finally { T.Dispose(); }
        if (ERR != null)
            ExceptionDispatchInfo.Capture(ERR).Throw();
        // Null when no form ever became visible, as when the command returns before showing
        // anything.
        return SHOWN;
    }

    static FormMEMORIALGERAL GERAL(Action<FormMEMORIALGERAL> act, string drawing = null)
    {
        return (FormMEMORIALGERAL)RUN(drawing ?? SAMPLE, "MEMORIALGERAL", F => act((FormMEMORIALGERAL)F));
    }

    [Fact]
    public void GERAL_OPENS_LISTING_EVERY_POINT_AND_THE_PERIMETER()
    {
        string[] LINES = null;
        string PERIMETRO = null;
        Assert.NotNull(GERAL(F => { LINES = F.LBPONTOS.Items.Cast<string>().ToArray(); PERIMETRO = F.TXTPERIMETRO.Text; }));
        Assert.Equal(6, LINES.Length);
        Assert.Equal("P-1  N 7500000.000  E 300000.000  Az 90°00'00\"  D 100.000", LINES[0]);
        Assert.Equal("P-4  N 7499850.000  E 300050.000  Az 315°00'00\"  D 70.711", LINES[3]);
        Assert.Equal("P-1  N 7500000.000  E 300000.000", LINES[5]);
        Assert.Equal("441.421", PERIMETRO);
    }

    [Fact]
    public void GERAL_ON_A_DRAWING_WITH_NO_VERTEX_OPENS_NO_WINDOW()
    {
        // GetTempFileName creates an empty file, so OPEN adds a polyline with no vertices,
        // GetEntity returns Cancel and the command exits before building a window.
        string EMPTY = Path.GetTempFileName();
        try { Assert.Null(RUN(EMPTY, "MEMORIALGERAL")); }
        finally { File.Delete(EMPTY); }
    }

    [Fact]
    public void INCRA_OPENS_AND_CLOSING_SETS_FLAGFECHOU()
    {
        bool ABERTO = true;
        // The flag is read while the window is still open and read again after it closes.
        FormMEMORIALINCRA F = (FormMEMORIALINCRA)RUN(SAMPLE, "MEMORIALINCRA", W => ABERTO = ((FormMEMORIALINCRA)W).FLAGFECHOU);
        Assert.False(ABERTO);
        Assert.True(F.FLAGFECHOU);
    }

    [Fact]
    public void DOUBLING_THE_WIDTH_DOUBLES_A_CONTROLS_LEFT_AND_WIDTH()
    {
        GERAL(F =>
        {
            int L = F.ComboBox4.Left, W = F.ComboBox4.Width, T = F.ComboBox4.Top;
            // Only the width changes, so the vertical scale stays 1 and Top must not move; 530
            // doubled gives 1060 exactly, with nothing to round.
            F.Width = F.Width * 2;
            Assert.Equal(2 * L, F.ComboBox4.Left);
            Assert.Equal(2 * W, F.ComboBox4.Width);
            Assert.Equal(T, F.ComboBox4.Top);
        });
    }

    [Fact]
    public void PICKING_A_TYPE_RENAMES_THE_SELECTED_POINT_AND_ITS_CLOSING_COPY()
    {
        GERAL(F =>
        {
            // The renamed point is the first one, so its closing copy at index 5 must change with
            // it.
            F.LBPONTOS.SelectedIndex = 0;
            F.ComboBox1.SelectedIndex = 0;
            Assert.Equal("M-1", F.XPONTO[0]);
            Assert.StartsWith("M-1  N", (string)F.LBPONTOS.Items[5]);
            // The next point shows its own type, so the type picked before renames it too.
            F.LBPONTOS.SelectedIndex = 2;
            Assert.Equal("P-Ponto", F.ComboBox1.Text);
            F.ComboBox1.SelectedIndex = 0;
            Assert.Equal("M-3", F.TXTPONTO.Text);
            Assert.StartsWith("M-3  N", (string)F.LBPONTOS.Items[2]);
            Assert.Equal(2, F.LBPONTOS.SelectedIndex);
            Assert.Equal("P-2", F.XPONTO[1]);
        });
    }

    [Fact]
    public void PICKING_A_SITUATION_SHOWS_ITS_TEMPLATE()
    {
        GERAL(F =>
        {
            F.ComboBox2.SelectedIndex = 1;
            Assert.Equal(" na margem esquerda do Córrego XXXX ", F.TXTSITUACAO.Text);
        });
    }

    [Fact]
    public void PICKING_A_DATUM_SETS_ITS_NAME_AND_INDEX()
    {
        GERAL(F =>
        {
            F.ComboBox7.SelectedIndex = 2;
            Assert.Equal("WGS-84", F.XDATUM);
            Assert.Equal(2, F.IDATUM);
        });
    }

    [Fact]
    public void EACH_PRECISION_LIST_REDRAWS_WITH_ITS_DECIMALS()
    {
        GERAL(F =>
        {
            F.ComboBox11.SelectedIndex = 0;
            // Index 0 of this list drops the seconds from the azimuth.
            Assert.Contains("  Az 90°00'  D 100.000", (string)F.LBPONTOS.Items[0]);
            F.ComboBox8.SelectedIndex = 1;
            Assert.EndsWith("  D 100.0", (string)F.LBPONTOS.Items[0]);
            Assert.Equal("441.4", F.TXTPERIMETRO.Text);
            F.ComboBox9.SelectedIndex = 0;
            Assert.StartsWith("P-1  N 7500000  E 300000  Az", (string)F.LBPONTOS.Items[0]);
        });
    }

    [Fact]
    public void A_SAVED_VALUE_REPLACES_THE_DEFAULT()
    {
        // This setting is written to the user's VB settings store and deleted afterwards, so later
        // tests see the default again.
        Interaction.SaveSetting("MEMORIALGERAL", "PARAMETROS", "NCDD", "1");
        try
        {
            GERAL(F =>
            {
                Assert.Equal("1", F.ComboBox8.Text);
                Assert.Equal("441.4", F.TXTPERIMETRO.Text);
                Assert.Equal("A0", F.ComboBox6.Text);
            });
        }
        finally { Interaction.DeleteSetting("MEMORIALGERAL", "PARAMETROS", "NCDD"); }
    }

    [Fact]
    public void ROUNDED_SECONDS_CARRY_INTO_MINUTES_AND_DEGREES()
    {
        // 59.9996 seconds rounds to 60.000 at three decimals, so the display has to carry into
        // 90°00'00.000". The point sits 1000 units away, with X from the sine and Y from the
        // cosine. "R" writes the values back without losing precision.
        double AZ = (89 + 59 / 60.0 + 59.9996 / 3600) * Math.PI / 180;
        string DRAWING = Path.GetTempFileName();
        File.WriteAllText(DRAWING, "0 0\n" + (1000 * Math.Sin(AZ)).ToString("R", CultureInfo.InvariantCulture) + " "
            + (1000 * Math.Cos(AZ)).ToString("R", CultureInfo.InvariantCulture) + "\n");
        try
        {
            GERAL(F =>
            {
                F.ComboBox11.Text = "3";
                Assert.Contains("  Az 90°00'00.000\"  D", (string)F.LBPONTOS.Items[0]);
            }, DRAWING);
        }
        finally { File.Delete(DRAWING); }
    }
}
