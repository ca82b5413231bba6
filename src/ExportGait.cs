using System;
using System.Windows.Forms;

namespace GalriVo
{
    /// <summary>
    /// Asks for the folder and the format of a gait export. OK and Cancel close the dialog with
    /// DialogResult.OK and DialogResult.Cancel.
    /// </summary>
    public partial class ExportGait : Form
    {
        public ExportGait()
        {
            InitializeComponent();
        }

        public void setMyPath(string myPath)
        {
            this.textBox1.Text = myPath;
        }

        public string getMyPath()
        {
            return this.textBox1.Text;
        }

        public bool getIsCSVWanted()
        {
            return this.checkBox1.Checked;
        }

        public bool getIsCommaWanted()
        {
            return this.checkBox2.Checked;
        }
    }
}
