// Stand-in for the Bluetooth balance board library: no board is searched for over Bluetooth.
// The boards are replay files named in the environment variable WIIMOTELIB_BOARDS, separated by ';'.
using System;
using System.Collections.ObjectModel;

namespace WiimoteLib
{
    public class WiimoteCollection : Collection<Wiimote>
    {
        public void FindAllWiimotes()
        {
            string boards = Environment.GetEnvironmentVariable("WIIMOTELIB_BOARDS");
            if (!string.IsNullOrEmpty(boards))
            {
                foreach (string path in boards.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Add(new Wiimote(path));
                }
            }

            if (Count == 0)
                throw new WiimoteNotFoundException("No balance board found");
        }
    }

    public class WiimoteNotFoundException : Exception
    {
        public WiimoteNotFoundException(string message) : base(message)
        {
        }
    }
}
