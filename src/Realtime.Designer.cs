namespace GalriVo
{
    partial class Realtime
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Realtime));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlyCOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paintingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOPAdvancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOPAdvancedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.xoffsetToPlateBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.yoffsetToBoardBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.zoomFactorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.showCoordinateSystemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showPercentageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataAcquisitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAsCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportWithDecimalCommaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.newMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeToolStripMenuItem,
            this.commandsToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.dataAcquisitionToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(844, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlyCOPToolStripMenuItem,
            this.paintingToolStripMenuItem,
            this.balanceToolStripMenuItem,
            this.traceToolStripMenuItem,
            this.cOPAdvancedToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.modeToolStripMenuItem.Text = "Mode";
            // 
            // onlyCOPToolStripMenuItem
            // 
            this.onlyCOPToolStripMenuItem.Name = "onlyCOPToolStripMenuItem";
            this.onlyCOPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.onlyCOPToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.onlyCOPToolStripMenuItem.Text = "COP ( - )";
            this.onlyCOPToolStripMenuItem.Click += new System.EventHandler(this.onlyCOPToolStripMenuItem_Click);
            // 
            // paintingToolStripMenuItem
            // 
            this.paintingToolStripMenuItem.Name = "paintingToolStripMenuItem";
            this.paintingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.paintingToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.paintingToolStripMenuItem.Text = "Painting ( - )";
            this.paintingToolStripMenuItem.Click += new System.EventHandler(this.paintingToolStripMenuItem_Click);
            // 
            // balanceToolStripMenuItem
            // 
            this.balanceToolStripMenuItem.Name = "balanceToolStripMenuItem";
            this.balanceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.balanceToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.balanceToolStripMenuItem.Text = "Balance ( - )";
            this.balanceToolStripMenuItem.Click += new System.EventHandler(this.balanceToolStripMenuItem_Click);
            // 
            // traceToolStripMenuItem
            // 
            this.traceToolStripMenuItem.Name = "traceToolStripMenuItem";
            this.traceToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.traceToolStripMenuItem.Text = "Trace";
            this.traceToolStripMenuItem.Visible = false;
            this.traceToolStripMenuItem.Click += new System.EventHandler(this.traceToolStripMenuItem_Click);
            // 
            // cOPAdvancedToolStripMenuItem
            // 
            this.cOPAdvancedToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cOPAdvancedToolStripMenuItem.Name = "cOPAdvancedToolStripMenuItem";
            this.cOPAdvancedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.cOPAdvancedToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.cOPAdvancedToolStripMenuItem.Text = "COP advanced ( | | )";
            this.cOPAdvancedToolStripMenuItem.Click += new System.EventHandler(this.cOPAdvancedToolStripMenuItem_Click);
            // 
            // commandsToolStripMenuItem
            // 
            this.commandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newScreenToolStripMenuItem,
            this.toolStripSeparator2,
            this.closeToolStripMenuItem});
            this.commandsToolStripMenuItem.Name = "commandsToolStripMenuItem";
            this.commandsToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.commandsToolStripMenuItem.Text = "Commands";
            // 
            // newScreenToolStripMenuItem
            // 
            this.newScreenToolStripMenuItem.Name = "newScreenToolStripMenuItem";
            this.newScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newScreenToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.newScreenToolStripMenuItem.Text = "New Screen";
            this.newScreenToolStripMenuItem.Click += new System.EventHandler(this.newScreenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cOPAdvancedToolStripMenuItem1,
            this.showCoordinateSystemToolStripMenuItem1,
            this.showPercentageToolStripMenuItem1});
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.propertiesToolStripMenuItem.Text = "Preferences";
            // 
            // cOPAdvancedToolStripMenuItem1
            // 
            this.cOPAdvancedToolStripMenuItem1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cOPAdvancedToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xoffsetToPlateBToolStripMenuItem,
            this.yoffsetToBoardBToolStripMenuItem,
            this.zoomFactorToolStripMenuItem});
            this.cOPAdvancedToolStripMenuItem1.Name = "cOPAdvancedToolStripMenuItem1";
            this.cOPAdvancedToolStripMenuItem1.Size = new System.Drawing.Size(325, 22);
            this.cOPAdvancedToolStripMenuItem1.Text = "COP Advanced ( | | )";
            this.cOPAdvancedToolStripMenuItem1.Click += new System.EventHandler(this.cOPAdvancedToolStripMenuItem1_Click);
            // 
            // xoffsetToPlateBToolStripMenuItem
            // 
            this.xoffsetToPlateBToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.xoffsetToPlateBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox1});
            this.xoffsetToPlateBToolStripMenuItem.Name = "xoffsetToPlateBToolStripMenuItem";
            this.xoffsetToPlateBToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.xoffsetToPlateBToolStripMenuItem.Text = "X-offset to right board [mm]";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox1.Text = "500";
            this.toolStripTextBox1.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            // 
            // yoffsetToBoardBToolStripMenuItem
            // 
            this.yoffsetToBoardBToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.yoffsetToBoardBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox2});
            this.yoffsetToBoardBToolStripMenuItem.Name = "yoffsetToBoardBToolStripMenuItem";
            this.yoffsetToBoardBToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.yoffsetToBoardBToolStripMenuItem.Text = "Y-offset to right board [mm]";
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox2.Text = "0";
            this.toolStripTextBox2.Click += new System.EventHandler(this.toolStripTextBox2_Click);
            // 
            // zoomFactorToolStripMenuItem
            // 
            this.zoomFactorToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.zoomFactorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox3});
            this.zoomFactorToolStripMenuItem.Name = "zoomFactorToolStripMenuItem";
            this.zoomFactorToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.zoomFactorToolStripMenuItem.Text = "Zoom factor";
            // 
            // toolStripTextBox3
            // 
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            this.toolStripTextBox3.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox3.Text = "7";
            this.toolStripTextBox3.Click += new System.EventHandler(this.toolStripTextBox3_Click);
            // 
            // showCoordinateSystemToolStripMenuItem1
            // 
            this.showCoordinateSystemToolStripMenuItem1.Name = "showCoordinateSystemToolStripMenuItem1";
            this.showCoordinateSystemToolStripMenuItem1.Size = new System.Drawing.Size(325, 22);
            this.showCoordinateSystemToolStripMenuItem1.Text = "Show Coordinate System (COP, Painting mode)";
            this.showCoordinateSystemToolStripMenuItem1.Click += new System.EventHandler(this.showCoordinateSystemToolStripMenuItem1_Click);
            // 
            // showPercentageToolStripMenuItem1
            // 
            this.showPercentageToolStripMenuItem1.Name = "showPercentageToolStripMenuItem1";
            this.showPercentageToolStripMenuItem1.Size = new System.Drawing.Size(325, 22);
            this.showPercentageToolStripMenuItem1.Text = "Show Percentage (Balance mode)";
            this.showPercentageToolStripMenuItem1.Click += new System.EventHandler(this.showPercentageToolStripMenuItem1_Click);
            // 
            // dataAcquisitionToolStripMenuItem
            // 
            this.dataAcquisitionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportAsCSVToolStripMenuItem,
            this.exportWithDecimalCommaToolStripMenuItem,
            this.toolStripSeparator4,
            this.newMeasurementToolStripMenuItem,
            this.stopMeasurementToolStripMenuItem,
            this.toolStripSeparator1,
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem,
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem});
            this.dataAcquisitionToolStripMenuItem.Name = "dataAcquisitionToolStripMenuItem";
            this.dataAcquisitionToolStripMenuItem.Size = new System.Drawing.Size(106, 20);
            this.dataAcquisitionToolStripMenuItem.Text = "Data Acquisition";
            // 
            // exportAsCSVToolStripMenuItem
            // 
            this.exportAsCSVToolStripMenuItem.Name = "exportAsCSVToolStripMenuItem";
            this.exportAsCSVToolStripMenuItem.Size = new System.Drawing.Size(377, 22);
            this.exportAsCSVToolStripMenuItem.Text = "Export as CSV";
            this.exportAsCSVToolStripMenuItem.Click += new System.EventHandler(this.exportAsCSVToolStripMenuItem_Click);
            // 
            // exportWithDecimalCommaToolStripMenuItem
            // 
            this.exportWithDecimalCommaToolStripMenuItem.Name = "exportWithDecimalCommaToolStripMenuItem";
            this.exportWithDecimalCommaToolStripMenuItem.Size = new System.Drawing.Size(377, 22);
            this.exportWithDecimalCommaToolStripMenuItem.Text = "Export with decimal comma";
            this.exportWithDecimalCommaToolStripMenuItem.Click += new System.EventHandler(this.exportWithDecimalCommaToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(374, 6);
            // 
            // newMeasurementToolStripMenuItem
            // 
            this.newMeasurementToolStripMenuItem.Name = "newMeasurementToolStripMenuItem";
            this.newMeasurementToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.newMeasurementToolStripMenuItem.Size = new System.Drawing.Size(377, 22);
            this.newMeasurementToolStripMenuItem.Text = "New Measurement in COP Mode ( - )";
            this.newMeasurementToolStripMenuItem.Click += new System.EventHandler(this.newMeasurementToolStripMenuItem_Click_1);
            // 
            // stopMeasurementToolStripMenuItem
            // 
            this.stopMeasurementToolStripMenuItem.Name = "stopMeasurementToolStripMenuItem";
            this.stopMeasurementToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.stopMeasurementToolStripMenuItem.Size = new System.Drawing.Size(377, 22);
            this.stopMeasurementToolStripMenuItem.Text = "Stop Measurement in COP Mode ( - )";
            this.stopMeasurementToolStripMenuItem.Click += new System.EventHandler(this.stopMeasurementToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(374, 6);
            // 
            // newMeasurementCOPAdvanced2BoardsToolStripMenuItem
            // 
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem.Name = "newMeasurementCOPAdvanced2BoardsToolStripMenuItem";
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem.Size = new System.Drawing.Size(377, 22);
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem.Text = "New Measurement in COP Advanced Mode ( | | )";
            this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem.Click += new System.EventHandler(this.newMeasurementCOPAdvanced2BoardsToolStripMenuItem_Click);
            // 
            // stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem
            // 
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem.Name = "stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem";
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem.Size = new System.Drawing.Size(377, 22);
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem.Text = "Stop Measurement in COP Advanced Mode ( | | )";
            this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem.Click += new System.EventHandler(this.stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            // 
            // Realtime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 444);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Realtime";
            this.Text = "Low Cost Force Lab - Realtime COP Visualization";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Realtime_FormClosed);
            this.Load += new System.EventHandler(this.Realtime_Load);
            this.Resize += new System.EventHandler(this.Realtime_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlyCOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paintingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem balanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cOPAdvancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cOPAdvancedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem xoffsetToPlateBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yoffsetToBoardBToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripMenuItem zoomFactorToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3;
        private System.Windows.Forms.ToolStripMenuItem showCoordinateSystemToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showPercentageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem dataAcquisitionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAsCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportWithDecimalCommaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem newMeasurementCOPAdvanced2BoardsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem newMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopMeasurementToolStripMenuItem;
    }
}
