using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalriVo.Tests
{
    /// <summary>
    /// Feeds Realtime through paint with corner values in its order 0, 2, 1, 3 for A, then for B.
    /// Board A: corners 80, 40, 50, 30 (sum 200, 490.5 N, COP x -3.6, y 4.3).
    /// Board B: corners 4, 8, 12, 16 (sum 40, 98.1 N, COP x 2.4, y -8.6).
    /// </summary>
    public class RealtimeTests
    {
        private static void BothBoards(Realtime realtime)
        {
            realtime.paint(80, 50, 40, 30, 4, 12, 8, 16);
        }

        private static void BoardAOnly(Realtime realtime)
        {
            realtime.paint(80, 50, 40, 30, 0, 0, 0, 0);
        }

        private static void NoBoard(Realtime realtime)
        {
            realtime.paint(0, 0, 0, 0, 0, 0, 0, 0);
        }

        private static string[] Stop(Realtime realtime, string menuText)
        {
            string name = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.Equal(new[] { "Save As" }, Person.Answering(() => Person.Click(realtime, menuText), name));
            return File.ReadAllLines(name + ".txt");
        }

        [Fact]
        public void MeasurementInCopModeSavesOneRowPerLoadedSample()
        {
            using (Realtime realtime = new Realtime())
            {
                realtime.Show();
                BothBoards(realtime);
                Person.Click(realtime, "New Measurement in COP Mode ( - )");
                BothBoards(realtime);
                BoardAOnly(realtime);
                NoBoard(realtime);

                string[] lines = Stop(realtime, "Stop Measurement in COP Mode ( - )");

                Assert.Equal("Fz R\tFz L\tCopX R\tCopY R\tCopX L\tCopY L", lines[0]);
                // Both rows hold the mean of the two samples: B's force and COP halved.
                Assert.Equal(new[] { "490.5\t49.05\t-4.3\t3.6\t4.3\t-1.2\t", "490.5\t49.05\t-4.3\t3.6\t4.3\t-1.2\t" }, lines.Skip(1));
            }
        }

        [Fact]
        public void MeasurementInCopAdvancedModeSavesForcesCopsAndTheCombinedCop()
        {
            using (Realtime realtime = new Realtime())
            {
                realtime.Show();
                Person.Click(realtime, "COP advanced ( | | )");
                BothBoards(realtime);
                Person.Click(realtime, "New Measurement in COP Advanced Mode ( | | )");
                BothBoards(realtime);
                BoardAOnly(realtime);
                NoBoard(realtime);

                string[] lines = Stop(realtime, "Stop Measurement in COP Advanced Mode ( | | )");

                Assert.Equal("Fz R\tFz L\tCopX R\tCopY R\tCopX L\tCopY L\tCopX G\tCopY G", lines[0]);
                Assert.Equal(3, lines.Length);
                // The mean of the two samples: B's force and COP halved.
                // CopX G = 1.2 + (-3.6 - 1.2 + 500 mm / 10) * 490.5 / 539.55 = 42.29
                Assert.Equal("490.5\t49.05\t-3.6\t4.3\t1.2\t-4.3\t42.29\t3.52\t", lines[1]);
            }
        }

        [Fact]
        public void MeasurementInCopAdvancedModeOutsideThatModeWarnsAndRecordsNothing()
        {
            using (Realtime realtime = new Realtime())
            {
                realtime.Show();
                // A zoom factor that is no number leaves the mode off.
                Person.Find(realtime.MainMenuStrip.Items, "Zoom factor").DropDownItems.OfType<ToolStripTextBox>().Single().Text = "";
                Assert.Equal(new[] { "Warning" }, Person.Answering(() => Person.Click(realtime, "COP advanced ( | | )")));

                Assert.Equal(new[] { "Warning" }, Person.Answering(() => Person.Click(realtime, "New Measurement in COP Advanced Mode ( | | )")));
                BothBoards(realtime);
                Assert.Empty(Person.Answering(() => Person.Click(realtime, "Stop Measurement in COP Advanced Mode ( | | )")));
            }
        }
    }
}
