/*
 * Loads generated recordings into a shown main window through openFiles and works the Inspect and
 * Gait windows on them. It checks drawing and zoom, warnings, PNG reports, exported T and F values
 * and the gait curve lists. Write produces the recording format: the mass on the first line, then
 * for each sample four equal corner values for board A followed by four for B. Each test gets its
 * own temp folder, where the Gait outputs land beside the recordings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GalriVo.Tests
{
    /// <summary>
    /// Loads recordings through the main window and works Inspect and the Gait module on them.
    /// </summary>
    public class RecordingsTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Form1 form1 = new Form1();

        public RecordingsTests()
        {
            form1.Show();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        /// <summary>
        /// Writes a recording whose corners all carry the sample's mean; B's means follow A's.
        /// </summary>
        private string Write(string name, double mass, double[] meanA, double[] meanB)
        {
            string path = Path.Combine(dir, name);
            // Select runs over meanA, so meanB must be at least as long, and any extra values are
            // dropped. The doubles are formatted with the current culture, which leaves these
            // whole numbers unchanged even under de-DE.
            IEnumerable<string> samples = meanA.Select((a, i) => string.Join("\t", new[] { a, a, a, a, meanB[i], meanB[i], meanB[i], meanB[i] }));
            File.WriteAllLines(path, new[] { mass.ToString(CultureInfo.InvariantCulture) }.Concat(samples));
            return path;
        }

        // A's contact: samples 2 to 7, B's: samples 4 to the last.
        private static readonly double[] walkA = { 0, 0, 20, 60, 40, 50, 70, 30, 0, 0, 0, 0 };
        private static readonly double[] walkB = { 0, 0, 0, 0, 10, 30, 50, 40, 20, 60, 90, 5 };
        private static readonly double[] stand = { 0, 30, 40, 35, 45, 0 };
        // Two peaks with a trough between them that smoothing keeps; B's contact starts later.
        private static readonly double[] strideA = { 0, 0, 10, 40, 80, 90, 80, 60, 45, 40, 45, 60, 75, 85, 70, 35, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Both stride arrays hold 26 samples, as Write needs B's values to cover each of A's
        /// indices.
        /// </summary>
        private static readonly double[] strideB = { 0, 0, 0, 0, 0, 0, 0, 0, 0, 8, 36, 72, 81, 72, 54, 40, 36, 40, 54, 68, 77, 63, 32, 4, 0, 0 };

        private string Walk()
        {
            return Write("walk01.dat", 70, walkA, walkB);
        }

        private T Open<T>(string menuText) where T : Form
        {
            // The menu click must open no dialog. Single then needs exactly one open window of
            // type T, which relies on Dispose having closed those of earlier tests.
            Assert.Empty(Person.Answering(() => Person.Click(form1, menuText)));
            return Application.OpenForms.OfType<T>().Single();
        }

        private static int TopmostRed(Inspect inspect)
        {
            // Scans row by row from the top and returns the y of the first strongly red pixel, or
            // -1. A smaller y after zooming means the red drawing reaches higher.
            Bitmap image = (Bitmap)inspect.Controls.OfType<PictureBox>().Single().Image;
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                {
                    Color pixel = image.GetPixel(x, y);
                    if (pixel.R > 200 && pixel.G < 80 && pixel.B < 80)
                        return y;
                }
            return -1;
        }

        /// <summary>
        /// Hands the picture a mouse event with the left button, as the window does for a person.
        /// </summary>
        private static void Mouse(PictureBox picture, string handler, Point at, int clicks = 1)
        {
            // Calls Control's protected mouse method by reflection, so the picture's mouse
            // handlers run at the given point without a real cursor. clicks is 2 for the
            // double-click.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, at.X, at.Y, 0) });
        }

        private static void Drag(PictureBox picture, Point from, Point to)
        {
            Mouse(picture, "OnMouseDown", from);
            Mouse(picture, "OnMouseMove", to);
            Mouse(picture, "OnMouseUp", to);
        }

        [Fact]
        public void InspectDrawsTheSelectedRecordingAndZoomsVertically()
        {
            form1.openFiles(new[] { Walk() });
            // Inspect works on the selected item, so the only recording is selected first.
            form1.Controls.OfType<ListBox>().Single().SelectedIndex = 0;

            Inspect inspect = Open<Inspect>("Inspect selected recording");
            int top = TopmostRed(inspect);
            Person.Click(inspect, "Vertical Zoom In");

            Assert.True(top > 0);
            Assert.True(TopmostRed(inspect) < top);

            // A box dragged leftwards past the picture's edge, and one dragged straight down,
            // zoom without a warning; a double-click goes back between them.
            PictureBox picture = inspect.Controls.OfType<PictureBox>().Single();
            Assert.Empty(Person.Answering(() => Drag(picture, new Point(600, 100), new Point(-50, 300))));
            Mouse(picture, "OnMouseDoubleClick", new Point(300, 100), 2);
            Assert.Empty(Person.Answering(() => Drag(picture, new Point(300, 100), new Point(300, 300))));
        }

        [Fact]
        public void InspectAndGaitWarnWithoutARecording()
        {
            Assert.Equal(new[] { "Warning" }, Person.Answering(() => Person.Click(form1, "Gait module")));
            form1.openFiles(new[] { Walk() });
            // After openFiles no item is selected here, so Inspect warns even with a recording
            // loaded, and neither window opens.
            Assert.Equal(new[] { "Warning" }, Person.Answering(() => Person.Click(form1, "Inspect selected recording")));
            Assert.Empty(Application.OpenForms.OfType<Inspect>());
            Assert.Empty(Application.OpenForms.OfType<Gait>());
        }

        [Fact]
        public void AFileThatCannotBeReadIsNamedAndTheOthersStillLoad()
        {
            string broken = Path.Combine(dir, "broken.dat");
            File.WriteAllText(broken, "70\n1\t2\tthree\n");
            string stand01 = Write("stand01.dat", 0, stand, stand);

            Assert.Equal(new[] { "Warning" }, Person.Answering(() => form1.openFiles(new[] { Walk(), broken, stand01 })));

            // The list keeps the readable files in the order given and leaves out the one whose
            // third value, "three", is no number.
            Assert.Equal(new object[] { Path.Combine(dir, "walk01.dat"), stand01 }, form1.Controls.OfType<ListBox>().Single().Items.Cast<object>());
        }

        [Fact]
        public void GaitReportsWriteAPngBesideEachRecording()
        {
            form1.openFiles(new[] { Walk(), Write("stand01.dat", 0, stand, stand) });
            Gait gait = Open<Gait>("Gait module");

            // For the current file only the first loaded recording's PNG is written. The report
            // for all files then adds stand01.png.
            Person.Click(gait, "Generate report for current file");
            Assert.True(File.Exists(Path.Combine(dir, "walk01.png")));
            Assert.False(File.Exists(Path.Combine(dir, "stand01.png")));

            Person.Click(gait, "Generate report for all files");
            using (Bitmap report = new Bitmap(Path.Combine(dir, "stand01.png")))
            {
                Assert.Equal(new Size(840, 1620), report.Size);
                // The footer, written at y 1590, is in the image.
                Assert.Contains(Enumerable.Range(0, 300).Select(x => report.GetPixel(x, 1600)), pixel => pixel.R < 80 && pixel.G < 80 && pixel.B < 80);
            }
        }

        [Fact]
        public void GaitExportsWriteTheTAndFValuesIntoTheFolderChosenInExportGait()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the default export must still write decimal points, and only Export with
            // decimal comma switches to commas. The finally restores the thread's culture for
            // later tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                form1.openFiles(new[] { Write("walk01.dat", 70, strideA, strideB), Write("stand01.dat", 0, stand, stand) });
                Gait gait = Open<Gait>("Gait module");

                // The values of the smoothed curves, as the tab shows them.
                Assert.Equal(new[] { "Low Cost Force Lab - Export Gait Values" }, Person.Answering(() => Person.Click(gait, "Export gait values for current file")));
                // With no text and no ticks every box in the Export dialog is unticked, so
                // walk01_G.txt is written tab-separated beside the recording. Rel. is Abs. as a
                // percentage of 0.17 for T and of 70 × 9.81 = 686.7 N for F, e.g. 625.88 / 686.7 =
                // 91.14.
                Assert.Equal(new[]
                {
                    "\tT1 L\tT2 L\tT3 L\tF1 L\tF2 L\tF3 L\tT1 R\tT2 R\tT3 R\tF1 R\tF2 R\tF3 R",
                    "Abs.\t0.05\t0.08\t0.11\t625.88\t439.49\t592.52\t0.05\t0.08\t0.11\t696.51\t490.5\t657.27",
                    "Rel.\t29.41\t47.06\t64.71\t91.14\t64\t86.29\t29.41\t47.06\t64.71\t101.43\t71.43\t95.71"
                }, File.ReadAllLines(Path.Combine(dir, "walk01_G.txt")));

                string other = Directory.CreateDirectory(Path.Combine(dir, "export")).FullName;
                // Types the export folder and ticks the CSV and decimal comma boxes, so the files
                // go there as _G.csv, with ';' between values and ',' in numbers.
                Person.Answering(() => Person.Click(gait, "Export gait values for all files"), other, "Export as CSV", "Export with decimal comma");
                Assert.Equal("Abs.;0,05;0,08;0,11;625,88;439,49;592,52;0,05;0,08;0,11;696,51;490,5;657,27", File.ReadAllLines(Path.Combine(other, "walk01_G.csv"))[1]);
                Assert.Equal(";T1;T2;T3;F1;F2;F3", File.ReadAllLines(Path.Combine(other, "stand01_G.csv"))[0]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GaitCurvesSpanTheContactsAndCopPointsWithoutContactSitAtTheCentre()
        {
            string cop = Path.Combine(dir, "cop01.dat");
            // Mass 0 and two samples on board A only, whose corners sum first to 7, then to 100.
            File.WriteAllLines(cop, new[] { "0", "1\t2\t1\t3\t0\t0\t0\t0", "10\t30\t20\t40\t0\t0\t0\t0" });
            form1.openFiles(new[] { Walk(), cop });
            List<PointF[]> normal = new List<PointF[]>();
            List<PointF[]> overlay = new List<PointF[]>();

            // Fills the two given lists with 12 curves per loaded file: the walk's at 0 to 11,
            // cop01's at 12 to 23.
            form1.getGaitGraphLists(normal, overlay);

            Assert.Equal(24, normal.Count);
            Assert.Equal(24, overlay.Count);
            // A: samples 1 to 8, B: 3 to 11 (no sample after the last), both: 1 to 11.
            Assert.Equal(new[] { 11, 11, 8, 9 }, new[] { normal[0].Length, normal[1].Length, overlay[0].Length, overlay[1].Length });
            // The first point is the mean of samples 1 to 3: (0 + 20 + 60) / 3.
            Assert.Equal(new PointF(0, 300 - 2 * 80 / 3f - 10), overlay[0][0]);
            // In cop01's curve, the first sample, with corners summing to 7, sits at the centre
            // (100, 150). The next point is offset by 6 times a COP of 4.8 in x and 4.3 in y,
            // drawn upward.
            Assert.Equal(new PointF(100, 150), overlay[12 + 10][0]);
            Assert.Equal(100 + 4.8f * 6, overlay[12 + 10][1].X, 3);
            Assert.Equal(150 - 4.3f * 6, overlay[12 + 10][1].Y, 3);
            Assert.Empty(overlay[2]);
        }
    }
}
