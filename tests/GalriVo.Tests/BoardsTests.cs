/*
 * Drives the main window with balance boards replayed from files written here, and checks the
 * samples a recording saves, the rows Realtime's COP measurement saves and when Start recording
 * warns. Each test calls Boards before building the Form1 it checks. Dispose clears
 * WIIMOTELIB_BOARDS and closes every window, so the next test starts with no board. Record sets
 * the mass, records for about half a second and answers the Save As dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalriVo.Tests
{
    /// <summary>
    /// Feeds the main window from the WiimoteLib stand-in with replay files written here. Both
    /// boards are calibrated at 1000 to 1300 raw (0 kg), 2700 to 3000 (17 kg) and 4400 to 4700
    /// (34 kg) for TopRight, BottomRight, TopLeft, BottomLeft, so that a raw value halfway to 17 kg
    /// gives the corner value 34 and halfway from 17 to 34 kg gives 102.
    /// </summary>
    public class BoardsTests : IDisposable
    {
        /// <summary>
        /// A new folder under the temp path for each test, since xUnit builds a new instance per
        /// test and the file names below repeat between tests.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        // A: 34, 102, 17, 51. B: 17, 68, 85, 0.
        private const string reportA = "1850\t3650\t1625\t2575";
        /// <summary>
        /// Traced through the calibration lines: A's BottomRight 3650 is 850 past its 17 kg value
        /// 2800, half the 1700 step to 4500, so it gives 102. B's BottomLeft 1300 equals its 0 kg
        /// value and gives 0.
        /// </summary>
        private const string reportB = "1425\t2800\t3325\t1300";

        private void Boards(params string[] reports)
        {
            string[] files = reports.Select((report, n) =>
            {
                string path = Path.Combine(dir, "board" + n + ".txt");
                // Three calibration lines, then the report 150 times. Every replayed report is the
                // same, so every recorded sample line is too, and Record's Distinct leaves one.
                File.WriteAllLines(path, new[] { "1000\t1100\t1200\t1300", "2700\t2800\t2900\t3000", "4400\t4500\t4600\t4700" }.Concat(Enumerable.Repeat(report, 150)));
                return path;
            }).ToArray();
            Environment.SetEnvironmentVariable("WIIMOTELIB_BOARDS", string.Join(";", files));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WIIMOTELIB_BOARDS", null);
            // ToList copies the open windows first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        private static void Mass(Form1 form1, string text)
        {
            Person.Find(form1.MainMenuStrip.Items, "Patient's mass [kg]").DropDownItems.OfType<ToolStripTextBox>().Single().Text = text;
        }

        private string[] Record(Form1 form1)
        {
            form1.Show();
            Mass(form1, "70");
            // Wait pumps window messages so the reports, one every 10 ms, reach the window. The
            // 500 ms that follow give more samples than the ten lines checked below.
            Person.Wait(200);
            Person.Click(form1, "Start recording");
            Person.Wait(500);
            string path = Path.Combine(dir, "walk01.dat");

            Assert.Equal(new[] { "Save As" }, Person.Answering(() => Person.Click(form1, "Stop recording"), path));

            Assert.Equal(path, form1.Controls.OfType<ListBox>().Single().Items.Cast<string>().Single());
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("70", lines[0]);
            Assert.True(lines.Length > 10);
            // The first line holds the mass as typed. The rest are samples, and Distinct keeps one
            // of each different line.
            return lines.Skip(1).Distinct().ToArray();
        }

        [Fact]
        public void ARecordingFromOneBoardHoldsItsCornerValuesTwice()
        {
            Boards(reportA);

            Assert.Equal(new[] { "34\t102\t17\t51\t34\t102\t17\t51" }, Record(new Form1()));
        }

        [Fact]
        public void ARecordingFromTwoBoardsHoldsTheCornerValuesOfAThenB()
        {
            Boards(reportA, reportB);
            Form1 form1 = new Form1();

            Assert.Equal("Balance boards connected: 2", form1.Controls.OfType<Label>().Single().Text);
            Assert.Equal(new[] { "34\t102\t17\t51\t17\t68\t85\t0" }, Record(form1));
        }

        [Fact]
        public void RealtimeFedByTheMainWindowRecordsAMeasurementInCopMode()
        {
            Boards(reportA);
            Form1 form1 = new Form1();
            form1.Show();
            Person.Click(form1, "Realtime COP visualization");
            Realtime realtime = Application.OpenForms.OfType<Realtime>().Single();

            Person.Click(realtime, "New Measurement in COP Mode ( - )");
            Person.Wait(300);
            string name = Path.Combine(dir, "cop");
            Person.Answering(() => Person.Click(realtime, "Stop Measurement in COP Mode ( - )"), name);

            // (34 + 102 + 17 + 51) * 9.81 / 4 N on each board; COP x 12 * 102 / 204 = 6 and
            // y -21.5 * -68 / 204 = 7.17, written negated and swapped.
            string[] rows = File.ReadAllLines(name + ".txt").Skip(1).ToArray();
            Assert.NotEmpty(rows);
            Assert.All(rows, row => Assert.StartsWith("500.31\t500.31\t-7.17\t-6\t", row));

            realtime.Close();
            // Closing Realtime must raise no dialog in the next 200 ms, while the main window
            // stays open.
            Assert.Empty(Person.Answering(() => Person.Wait(200)));
        }

        [Fact]
        public void StartRecordingWarnsWithoutABoardOrWithAMassThatIsNotANumber()
        {
            // Built before Boards, with WIIMOTELIB_BOARDS unset because Dispose cleared it, so
            // this window finds no board.
            Form1 withoutBoard = new Form1();
            withoutBoard.Show();
            Assert.Equal("No balance board connected", withoutBoard.Controls.OfType<Label>().Single().Text);
            Assert.Equal(new[] { "Warning" }, Person.Answering(() => Person.Click(withoutBoard, "Start recording")));
            Assert.Empty(Person.Answering(() => Person.Click(withoutBoard, "Stop recording")));

            Boards(reportA);
            Form1 form1 = new Form1();
            form1.Show();
            Mass(form1, "seventy");
            Assert.Equal(new[] { "Warning" }, Person.Answering(() => Person.Click(form1, "Start recording")));
            Assert.Empty(Person.Answering(() => Person.Click(form1, "Stop recording")));
        }
    }
}
