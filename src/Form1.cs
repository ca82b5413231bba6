using System;
using System.Windows.Forms;

namespace GalriVo
{
    /// <summary>
    /// The main window. Its list box shows the loaded recordings.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
