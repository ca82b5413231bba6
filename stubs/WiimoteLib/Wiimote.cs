// Stand-in for the Bluetooth balance board library: one board replayed from a file.
// The first three lines are the raw values at 0, 17 and 34 kg; every further line is one report,
// and after the last report the board starts again with the first, until Disconnect.
// Each line holds four raw values: TopRight, BottomRight, TopLeft, BottomLeft.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace WiimoteLib
{
    public class Wiimote
    {
        private readonly string path;
        private Thread replay;
        private volatile bool connected;

        public event EventHandler<WiimoteChangedEventArgs> WiimoteChanged;

        public Wiimote(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Reads the file and raises WiimoteChanged once a report, every 10 ms, from the first report
        /// again after the last, until Disconnect.
        /// </summary>
        public void Connect()
        {
            BalanceBoardSensors[] lines = File.ReadAllLines(path)
                .Where(line => line.Trim().Length > 0)
                .Select(ParseSensors)
                .ToArray();
            BalanceBoardCalibrationInfo calibration = new BalanceBoardCalibrationInfo
            {
                Kg0 = lines[0],
                Kg17 = lines[1],
                Kg34 = lines[2]
            };

            connected = true;
            replay = new Thread(() =>
            {
                for (int i = 3; i < lines.Length && connected; i = i + 1 < lines.Length ? i + 1 : 3)
                {
                    WiimoteState state = new WiimoteState();
                    state.BalanceBoardState.CalibrationInfo = calibration;
                    state.BalanceBoardState.SensorValuesRaw = lines[i];
                    WiimoteChanged?.Invoke(this, new WiimoteChangedEventArgs(state));
                    Thread.Sleep(10);
                }
            });
            replay.IsBackground = true;
            replay.Start();
        }

        /// <summary>
        /// Stops the reports; none is raised after this returns.
        /// </summary>
        public void Disconnect()
        {
            connected = false;
            replay?.Join();
        }

        private static BalanceBoardSensors ParseSensors(string line)
        {
            int[] values = line.Split(new char[] { '\t', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(value => int.Parse(value, CultureInfo.InvariantCulture))
                .ToArray();
            return new BalanceBoardSensors
            {
                TopRight = values[0],
                BottomRight = values[1],
                TopLeft = values[2],
                BottomLeft = values[3]
            };
        }
    }

    public class WiimoteChangedEventArgs : EventArgs
    {
        public WiimoteState WiimoteState;

        public WiimoteChangedEventArgs(WiimoteState state)
        {
            WiimoteState = state;
        }
    }

    public class WiimoteState
    {
        public BalanceBoardState BalanceBoardState = new BalanceBoardState();
    }

    public class BalanceBoardState
    {
        public BalanceBoardSensors SensorValuesRaw;
        public BalanceBoardCalibrationInfo CalibrationInfo;
    }

    public class BalanceBoardCalibrationInfo
    {
        public BalanceBoardSensors Kg0;
        public BalanceBoardSensors Kg17;
        public BalanceBoardSensors Kg34;
    }

    public class BalanceBoardSensors
    {
        public int TopRight;
        public int TopLeft;
        public int BottomRight;
        public int BottomLeft;
    }
}
