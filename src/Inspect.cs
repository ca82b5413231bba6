/*
 * Draws a recording's two averaged, smoothed curves into a bitmap shown in a picture box, with
 * horizontal gridlines labelled in N, and lets the user drag a box to zoom horizontally onto a
 * stretch of samples. paintCurve rebuilds everything: it averages four columns per sample for each
 * graph, filters the result, maps it to pixel points, and spans either the whole recording or only
 * the samples under the last drag box. Mouse down, move and up drive the drag through the moving
 * and isZooming flags, while double-click and resize return to the full view. The bitmap, its
 * Graphics and the last points stay in fields so refreshCurve can draw the box during a drag
 * without recomputing the curves.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

namespace GalriVo
{
    public partial class Inspect : Form
    {
        

        private Form form1;
        /// <summary>
        /// Source of the samples, the length, both colours, the line width and whether graph B is
        /// drawn.
        /// </summary>
        private WBBFile wbbFile;

        /// <summary>
        /// Off-screen canvas and its Graphics; paintCurve replaces both on every call, and
        /// refreshCurve draws into the same pair.
        /// </summary>
        private Bitmap b;
        private Graphics g;
        /// <summary>
        /// Pixel points from the last paintCurve, reused by refreshCurve during a drag.
        /// </summary>
        private PointF[] showGraphA;
        private PointF[] showGraphB;
        /// <summary>
        /// Pixels between the bitmap's bottom edge and the zero line; every Y is y - value *
        /// vertZoom - zeroLevel.
        /// </summary>
        private const int zeroLevel = 100;

        
        /// <summary>
        /// Press and release of the drag in progress.
        /// </summary>
        private MouseEventArgs rubberStart;
        private MouseEventArgs rubberEnd;

        /// <summary>
        /// Box that defines the current horizontal zoom, copied on release; paintCurve reads it
        /// only while isZooming is true.
        /// </summary>
        private MouseEventArgs actRubberStart;
        private MouseEventArgs actRubberEnd;

        
        /// <summary>
        /// moving is true from a press to its release while not zoomed; isZooming is true while the
        /// view is limited to a drag box.
        /// </summary>
        private Boolean moving;
        private Boolean isZooming;


        /// <summary>
        /// Pixels per unit of averaged value; starts at 2.0 and is changed in steps of 0.5 by the
        /// menu items.
        /// </summary>
        private float vertZoom;

        public Inspect(Form form1, WBBFile wbbfileL)
        {
            InitializeComponent();

            this.form1 = form1;
            

            this.wbbFile = wbbfileL;

            this.Text = this.Text + " - " + this.wbbFile.getMyFilename();

            

            this.moving = false;
            this.isZooming = false;
            this.vertZoom = 2.0f;

            // First drawing, made here because the form's size is already set by
            // InitializeComponent.
            paintCurve();
        }

        private void paintCurve()
        {
            try
            {


               
                
                // The bitmap takes the form's outer size, not the client area, and refreshCurve
                // uses the same size.
                int x = this.Size.Width;
                int y = this.Size.Height ;

                this.pictureBox2.Size = new Size(x,y);

                // The old Graphics is disposed before its bitmap is replaced; the old bitmap
                // itself is disposed only once the new one is shown.
                if (g != null) g.Dispose();
                b = new Bitmap(x, y, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

                g = Graphics.FromImage(b);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);

                double[,] graphA = this.wbbFile.getGraphA();
                double[,] graphB = this.wbbFile.getGraphB();

                MovAverageFilter movAverageFilter = new MovAverageFilter();

                double[] graphAFiltX = new double[this.wbbFile.getMyLength()];
                double[] graphBFiltX = new double[this.wbbFile.getMyLength()];
                


                for (int i = 0; i < this.wbbFile.getMyLength(); i++)
                {
                    // Each point is the mean of columns 0 to 3, e.g. 10, 20, 30 and 40 give 25.
                    graphAFiltX[i] = (graphA[i, 0] + graphA[i, 1] + graphA[i, 2] + graphA[i, 3]) / 4.0;
                }

                for (int i = 0; i < this.wbbFile.getMyLength(); i++)
                {
                    graphBFiltX[i] = (graphB[i, 0] + graphB[i, 1] + graphB[i, 2] + graphB[i, 3]) / 4.0;
                }

                // Later loops index these arrays up to getMyLength() - 1, so filterData must
                // return arrays at least that long.
                graphAFiltX = movAverageFilter.filterData(graphAFiltX);
                graphBFiltX = movAverageFilter.filterData(graphBFiltX);

      
                if (!this.isZooming)
                {
                    this.showGraphA = new PointF[this.wbbFile.getMyLength()];

                    // Full view spreads every sample over the width, e.g. 784 pixels over 1000
                    // samples gives 0.784 pixels per sample, shifted one pixel right.
                    float xDistA = (float)x / (float)this.wbbFile.getMyLength();

                    for (int i = 0; i < this.showGraphA.Length; i++)
                    {
                        this.showGraphA[i].X = (float)(i * xDistA) + 1;
                        // Example: y 562, value 50 and vertZoom 2 give 562 - 100 - 100 = 362.
                        this.showGraphA[i].Y = y - (float)graphAFiltX[i] * vertZoom - zeroLevel;
                    }

                    this.showGraphB = new PointF[this.wbbFile.getMyLength()];

                    float xDistB = (float)x / (float)this.wbbFile.getMyLength();

                    for (int i = 0; i < this.showGraphA.Length; i++)
                    {
                        this.showGraphB[i].X = (float)(i * xDistB) + 1;
                        this.showGraphB[i].Y = y - (float)graphBFiltX[i] * vertZoom - zeroLevel;
                    }


                } 
                else
                {

                    // Maps the drag box's pixel X to a sample index. For example, a start X of 196
                    // on a 784-pixel-wide bitmap with 1000 samples gives index 250.
                    // The box may be dragged either way and released past the picture's edge: its
                    // left and right edges are kept inside the recording and at least two samples
                    // apart, which the curve needs.
                    int startPoint = (int)((((double)Math.Min(actRubberStart.X, actRubberEnd.X) / ((double)x)) * this.wbbFile.getMyLength()));
                    int endPoint = (int)((((double)Math.Max(actRubberStart.X, actRubberEnd.X) / ((double)x)) * this.wbbFile.getMyLength()));
                    startPoint = Math.Max(0, Math.Min(startPoint, this.wbbFile.getMyLength() - 2));
                    endPoint = Math.Min(this.wbbFile.getMyLength(), Math.Max(endPoint, startPoint + 2));
                    

                    showGraphA = new PointF[endPoint - startPoint];
                    showGraphB = new PointF[endPoint - startPoint];

                    // Only the chosen samples fill the width, e.g. 250 samples over 784 pixels
                    // gives 3.136 pixels each.
                    float xDist = (float)x / (float)(endPoint - startPoint);
                    int j = 0;
                    for (int i = startPoint; i < endPoint; i++)
                    {

                        showGraphA[j].X = (float)((j) * xDist) + 1;

                        showGraphA[j].Y = y - (float)graphAFiltX[i] * vertZoom - zeroLevel;

                        showGraphB[j].X = (float)((j) * xDist) + 1;
                        showGraphB[j].Y = y - (float)graphBFiltX[i] * vertZoom - zeroLevel;
                        j = j + 1;
                    }



                }


                // Starting at infinity lets the loop run at least once; each pass draws one
                // gridline 10 units higher, and the loop ends after drawing one at or above y = 1.
                float scaleLines = float.PositiveInfinity;
                int scaleLegend = 0;

                while (scaleLines > 1.0f)
                {

                    // Example: y 562 and vertZoom 2 put lines at 462, 442, 422 and so on, labelled
                    // 0 N, 100 N, 200 N.
                    scaleLines = y - (float)scaleLegend * 10 * vertZoom - zeroLevel;

                    g.DrawLine(Pens.LightGray, 0, scaleLines, x, scaleLines);

                    string scaleLegendStr = "";

                    // Leading spaces right-align the labels, e.g. 5 gives "  500 N" and 12 gives "
                    // 1200 N".
                    if (scaleLegend < 10)
                    {
                        scaleLegendStr = "  " + (scaleLegend * 100) + " N";
                    }

                    if (scaleLegend >= 10 && scaleLegend < 100)
                    {
                        scaleLegendStr = " " + (scaleLegend * 100) + " N";
                    }

                    if (scaleLegend >= 100)
                    {
                        scaleLegendStr = (scaleLegend * 100) + " N";
                    }

                    using (Font font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular))
                        g.DrawString(scaleLegendStr, font, Brushes.Black, 5, scaleLines - 6);


                    scaleLegend = scaleLegend + 1;

                }

                g.DrawLine(Pens.Gray, 0, y - zeroLevel, x, y - zeroLevel);

                // DrawCurve needs at least two points, which the zoom branch's index limits keep.
                using (Pen pen = new Pen(wbbFile.getColorA(), wbbFile.getLineWidth()))
                    g.DrawCurve(pen, showGraphA);

                // Graph B is drawn only when the recording reports the two graphs as different.
                if (!wbbFile.getAreEqual())
                    using (Pen pen = new Pen(wbbFile.getColorB(), wbbFile.getLineWidth()))
                        g.DrawCurve(pen, showGraphB);

                // The previous image is disposed before the new bitmap takes its place.
                if (this.pictureBox2.Image != null) this.pictureBox2.Image.Dispose();
                this.pictureBox2.Image = b;
            } catch (Exception)
            {
                MessageBox.Show("Something wrent wrong with the plot", "Warning");
            }
        }

        private void Inspect_Load(object sender, EventArgs e)
        {

        }

        private void Inspect_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void Inspect_Resize(object sender, EventArgs e)
        {
            // Font scaling in InitializeComponent can resize the form before the recording is set.
            if (this.wbbFile == null) return;
            // Any zoom box or drag is dropped because their pixel coordinates belong to the old
            // size.
            this.isZooming = false;
            this.moving = false;
            paintCurve();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        private void pictureBox2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses are ignored while zoomed, so leaving a zoom takes a double-click or a
            // resize.
            if (!this.isZooming)
            {
                this.rubberStart = e;
                this.moving = true;
            }
        }

        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.moving)
                refreshCurve(e);
            
        }

        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.isZooming && this.moving)
            {
                // A release where the press happened is a click, not a drag, and only redraws the
                // full view.
                if (e.Location.Equals(rubberStart.Location))
                {
                    moving = false;
                    this.isZooming = false;
                    paintCurve();
                }
                else
                {
                    this.rubberEnd = e;
                    this.moving = false;
                    this.isZooming = true;

                    // These copies are what paintCurve reads, so later presses cannot change the
                    // current zoom.
                    this.actRubberStart = this.rubberStart;
                    this.actRubberEnd = this.rubberEnd;


                    paintCurve();
                }
            }
        }

        

        /// <summary>
        /// During a drag, redraws the cached curves and the zero line, without gridlines, plus a
        /// box from the press point to the cursor.
        /// </summary>
        private void refreshCurve(MouseEventArgs e)
        {
            if (this.moving)
            {

                g.Clear(Color.White);
                g.DrawLine(Pens.Gray, 0, this.Size.Height - zeroLevel, this.Size.Width, this.Size.Height - zeroLevel);
                using (Pen pen = new Pen(wbbFile.getColorA(), wbbFile.getLineWidth()))
                    g.DrawCurve(pen, showGraphA);

                if (!wbbFile.getAreEqual())
                    using (Pen pen = new Pen(wbbFile.getColorB(), wbbFile.getLineWidth()))
                        g.DrawCurve(pen, showGraphB);

                g.DrawRectangle(Pens.Gray, this.rubberStart.X, this.rubberStart.Y, (e.X - this.rubberStart.X), (e.Y - this.rubberStart.Y));


                this.pictureBox2.Image = b;
            }
        }

        private void pictureBox2_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            // Double-click drops the zoom and redraws the full recording.
            this.isZooming = false;
            paintCurve();
        }

        private void verticalZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click adds half a pixel per unit, e.g. 2.0 becomes 2.5.
            this.vertZoom+= 0.5f;
            paintCurve();
        }

        private void horizonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // vertZoom never drops below 0.5: from 2.0, three clicks reach 0.5 and later clicks do
            // nothing.
            if (this.vertZoom > 0.5)
            {
                this.vertZoom -= 0.5f;
                paintCurve();
            }
        }



    }
}
