using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WiimoteLib;

namespace GalriVo
{
    /// <summary>
    /// The main window. Its list box shows the loaded recordings, which Inspect and the Gait module
    /// take from here. It connects the balance boards, feeds Realtime and records from them.
    /// </summary>
    public partial class Form1 : Form
    {
        private List<WBBFile> wbbFiles;
        private string myDir;

        /// <summary>
        /// Board A (red, right foot) is the first board found, board B (blue, left foot) the second.
        /// </summary>
        private Wiimote boardA;
        private Wiimote boardB;
        private double[] valuesB;

        private Realtime realtime;
        private bool isRecording;
        private double myActualMass;
        private List<double[]> recordedSamples;

        /// <summary>
        /// Gait's vertical zoom, Inspect's starting one; the curve points handed to Gait use it too.
        /// </summary>
        private const float myZoom = 2f;

        public Form1()
        {
            InitializeComponent();

            wbbFiles = new List<WBBFile>();
            myDir = "";
            valuesB = new double[4];

            WiimoteCollection wiimotes = new WiimoteCollection();
            try
            {
                wiimotes.FindAllWiimotes();
                boardA = wiimotes[0];
                if (wiimotes.Count > 1)
                    boardB = wiimotes[1];
                label1.Text = "Balance boards connected: " + Math.Min(wiimotes.Count, 2);
            }
            catch (WiimoteNotFoundException)
            {
                label1.Text = "No balance board connected";
            }
        }

        /// <summary>
        /// The boards are connected once the window has its handle, which their reports are
        /// handed on through.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            foreach (Wiimote wiimote in new[] { boardA, boardB }.Where(board => board != null))
            {
                wiimote.WiimoteChanged += wiimote_WiimoteChanged;
                wiimote.Connect();
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Wiimote wiimote in new[] { boardA, boardB }.Where(board => board != null))
                wiimote.Disconnect();
        }

        /// <summary>
        /// Turns a report's raw values into corner values (4 per kg on that corner), in the
        /// board's order 0 TopRight, 1 BottomRight, 2 TopLeft, 3 BottomLeft. B's values are kept;
        /// A's report is handed on to the window's thread with B's latest values, or with A's
        /// again when there is no board B.
        /// </summary>
        private void wiimote_WiimoteChanged(object sender, WiimoteChangedEventArgs e)
        {
            BalanceBoardSensors raw = e.WiimoteState.BalanceBoardState.SensorValuesRaw;
            BalanceBoardCalibrationInfo calibration = e.WiimoteState.BalanceBoardState.CalibrationInfo;
            double[] values = new double[]
            {
                Realtime.GetBalanceBoardSensorValue(raw.TopRight, calibration.Kg0.TopRight, calibration.Kg17.TopRight, calibration.Kg34.TopRight),
                Realtime.GetBalanceBoardSensorValue(raw.BottomRight, calibration.Kg0.BottomRight, calibration.Kg17.BottomRight, calibration.Kg34.BottomRight),
                Realtime.GetBalanceBoardSensorValue(raw.TopLeft, calibration.Kg0.TopLeft, calibration.Kg17.TopLeft, calibration.Kg34.TopLeft),
                Realtime.GetBalanceBoardSensorValue(raw.BottomLeft, calibration.Kg0.BottomLeft, calibration.Kg17.BottomLeft, calibration.Kg34.BottomLeft)
            };

            if (sender == boardB)
            {
                valuesB = values;
                return;
            }

            double[] b = boardB == null ? values : valuesB;
            BeginInvoke(new Action(() => addSample(values, b)));
        }

        private void addSample(double[] a, double[] b)
        {
            if (realtime != null)
                realtime.paint(a[0], a[2], a[1], a[3], b[0], b[2], b[1], b[3]);
            if (isRecording)
                recordedSamples.Add(a.Concat(b).ToArray());
        }

        private void realtimeCOPVisualizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (realtime == null)
            {
                realtime = new Realtime();
                realtime.FormClosed += realtime_FormClosed;
                realtime.Show();
            }
            else
            {
                realtime.Activate();
            }
        }

        private void realtime_FormClosed(object sender, FormClosedEventArgs e)
        {
            realtime = null;
        }

        private void startRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (boardA == null)
                MessageBox.Show("No balance board connected", "Warning");
            else if (!double.TryParse(toolStripTextBox1.Text, out myActualMass))
                MessageBox.Show("Please enter the patient's mass in kg", "Warning");
            else
            {
                recordedSamples = new List<double[]>();
                isRecording = true;
            }
        }

        /// <summary>
        /// Writes the recording file (the mass, then one line of eight corner values a sample) and
        /// loads it into the list.
        /// </summary>
        private void stopRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isRecording)
            {
                isRecording = false;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllLines(saveFileDialog1.FileName, new[] { myActualMass.ToString(CultureInfo.InvariantCulture) }
                        .Concat(recordedSamples.Select(sample => string.Join("\t", sample.Select(value => value.ToString(CultureInfo.InvariantCulture))))));
                    openFiles(new[] { saveFileDialog1.FileName });
                }
            }
        }

        private void openRecordingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                openFiles(openFileDialog1.FileNames);
        }

        /// <summary>
        /// Loads each recording into the list; a file that cannot be read is named in a warning
        /// box and the others still load.
        /// </summary>
        internal void openFiles(string[] fileNames)
        {
            foreach (string fileName in fileNames)
            {
                try
                {
                    wbbFiles.Add(readFile(fileName));
                    listBox1.Items.Add(fileName);
                    myDir = Path.GetDirectoryName(fileName);
                }
                catch (Exception)
                {
                    MessageBox.Show("Something went wrong when reading " + fileName, "Warning");
                }
            }
        }

        /// <summary>
        /// Line 1 is the patient's mass in kg, every further line one sample: A's corners 0 to 3,
        /// then B's, separated by tabs.
        /// </summary>
        private WBBFile readFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName).Where(line => line.Trim().Length > 0).ToArray();
            double myActualMass = double.Parse(lines[0], CultureInfo.InvariantCulture);
            int myLength = lines.Length - 1;
            if (myLength < 1)
                throw new InvalidDataException("No samples in " + fileName);

            double[,] graphA = new double[myLength, 4];
            double[,] graphB = new double[myLength, 4];
            bool areEqual = true;

            for (int i = 0; i < myLength; i++)
            {
                double[] values = lines[i + 1].Split('\t').Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray();
                if (values.Length != 8)
                    throw new InvalidDataException("A sample needs eight values in " + fileName);

                for (int j = 0; j < 4; j++)
                {
                    graphA[i, j] = values[j];
                    graphB[i, j] = values[j + 4];
                    areEqual = areEqual && values[j] == values[j + 4];
                }
            }

            return new WBBFile(fileName, myLength, myActualMass, graphA, graphB, getCOP(graphA), getCOP(graphB), Color.Red, Color.Blue, areEqual);
        }

        /// <summary>
        /// The plate formula of Realtime; a sample without contact (mean under 2) gives 0, 0.
        /// </summary>
        private static double[,] getCOP(double[,] graph)
        {
            double[,] COP = new double[graph.GetLength(0), 2];

            for (int i = 0; i < graph.GetLength(0); i++)
            {
                double sum = graph[i, 0] + graph[i, 1] + graph[i, 2] + graph[i, 3];
                if (sum / 4 >= 2)
                {
                    COP[i, 0] = 12 * ((graph[i, 3] + graph[i, 1]) - (graph[i, 2] + graph[i, 0])) / sum;
                    COP[i, 1] = -21.5 * ((graph[i, 3] + graph[i, 2]) - (graph[i, 1] + graph[i, 0])) / sum;
                }
            }

            return COP;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void inspectSelectedRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
                MessageBox.Show("Please select a recording first", "Warning");
            else
                new Inspect(this, wbbFiles[listBox1.SelectedIndex]).Show();
        }

        private void gaitModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (wbbFiles.Count == 0)
            {
                MessageBox.Show("Please open a recording first", "Warning");
                return;
            }

            List<PointF[]> showGraphListNormal = new List<PointF[]>();
            List<PointF[]> showGraphListOverlay = new List<PointF[]>();
            getGaitGraphLists(showGraphListNormal, showGraphListOverlay);

            new Gait(new List<WBBFile>(wbbFiles), showGraphListNormal, showGraphListOverlay, myZoom, myDir).Show();
        }

        /// <summary>
        /// Adds 12 curve entries per recording to each list: normal 0 and 1 are A and B from the
        /// earlier contact start to the later contact end, overlay 0 and 1 each curve's own
        /// contact, overlay 10 and 11 the COP points of A and B; the rest stay empty.
        /// </summary>
        internal void getGaitGraphLists(List<PointF[]> showGraphListNormal, List<PointF[]> showGraphListOverlay)
        {
            foreach (WBBFile wbbFile in wbbFiles)
            {
                double[] meanA = getMeans(wbbFile.getGraphA());
                double[] meanB = getMeans(wbbFile.getGraphB());
                int firstA, lastA, firstB, lastB;
                getContactSpan(meanA, out firstA, out lastA);
                getContactSpan(meanB, out firstB, out lastB);
                int first = Math.Min(firstA, firstB);
                int last = Math.Max(lastA, lastB);
                int block = showGraphListNormal.Count;

                for (int n = 0; n < 12; n++)
                {
                    showGraphListNormal.Add(new PointF[0]);
                    showGraphListOverlay.Add(new PointF[0]);
                }

                showGraphListNormal[block] = getCurvePoints(meanA, first, last);
                showGraphListNormal[block + 1] = getCurvePoints(meanB, first, last);
                showGraphListOverlay[block] = getCurvePoints(meanA, firstA, lastA);
                showGraphListOverlay[block + 1] = getCurvePoints(meanB, firstB, lastB);
                showGraphListOverlay[block + 10] = getCOPPoints(wbbFile.getCOPA());
                showGraphListOverlay[block + 11] = getCOPPoints(wbbFile.getCOPB());
            }
        }

        private static double[] getMeans(double[,] graph)
        {
            double[] means = new double[graph.GetLength(0)];
            for (int i = 0; i < means.Length; i++)
                means[i] = (graph[i, 0] + graph[i, 1] + graph[i, 2] + graph[i, 3]) / 4;
            return means;
        }

        /// <summary>
        /// The contact as Gait's getExtractedCurve finds it: from one sample before the first mean
        /// that reaches 2 to one after the last, and the whole trace where the scans find none.
        /// </summary>
        private static void getContactSpan(double[] means, out int first, out int last)
        {
            int start = Array.FindIndex(means, mean => mean >= 2);
            int end = Array.FindLastIndex(means, mean => mean >= 2);
            first = (start <= 0 || start == means.Length - 1) ? 0 : start - 1;
            last = (end <= 0 || end == means.Length - 1) ? means.Length - 1 : end + 1;
        }

        /// <summary>
        /// The smoothed span scaled onto Gait's 400 x 300 panels at myZoom.
        /// </summary>
        private static PointF[] getCurvePoints(double[] means, int first, int last)
        {
            double[] curve = new MovAverageFilter().filterData(means.Skip(first).Take(last - first + 1).ToArray());
            PointF[] points = new PointF[curve.Length];
            for (int i = 0; i < curve.Length; i++)
                points[i] = new PointF((float)i * 400 / curve.Length, 300 - (float)curve[i] * myZoom - 10);
            return points;
        }

        private static PointF[] getCOPPoints(double[,] COP)
        {
            PointF[] points = new PointF[COP.GetLength(0)];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointF(100 + (float)COP[i, 0] * 6, 150 + (float)COP[i, 1] * 6);
            return points;
        }
    }
}
