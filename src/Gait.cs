/*
 * Builds one scrollable tab per loaded recording and, in the same pass, paints an 840×1620 report
 * image that copies that tab's layout. For each file the constructor cuts the active part out of
 * both force curves with getExtractedCurve, smooths them, finds two maxima and the minimum between
 * them with calculateGaitValues, and shows plots and read-only value boxes that are also drawn
 * into the report. The menu handlers later save those stored images as PNG or recompute the same
 * values in writeTXTFile for text or CSV export. The helpers return results through shared fields,
 * so callers copy them before the next call overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.IO;

namespace GalriVo
{
    public partial class Gait : Form
    {
        /// <summary>
        /// Files in display order. Index i here is also tab i of tabControl1 and image i of
        /// myImageList, which is how the menu handlers map the selected tab back to a file and its
        /// report image.
        /// </summary>
        private List<WBBFile> activeFiles;

        /// <summary>
        /// Pre-scaled plot points from the caller, twelve arrays per file. Slots i*12 and i*12+1
        /// are drawn as curves in colour A and B, and slots i*12+10 and i*12+11 as dot sets for A
        /// and B. The normal list feeds only the timeline panel; the overlay list feeds every other
        /// panel.
        /// </summary>
        private List<PointF[]> showGraphListNormal;
        private List<PointF[]> showGraphListOverlay;

        /// <summary>
        /// Scratch outputs of calculateGaitValues. F holds a curve value, which is multiplied by
        /// 9.81 for display in N, and T holds its index in the extracted curve. Every call
        /// overwrites them, so callers copy them into the A or B fields straight away.
        /// </summary>
        private double F1 = 0;
        private double F2 = 0;
        private double F3 = 0;
        /// <summary>
        /// Results for curve A and curve B, copied from F1–F3 and T1–T3 after each
        /// calculateGaitValues call. Both the constructor and writeTXTFile refill them for each
        /// file.
        /// </summary>
        private double F1A = 0;
        private double F2A = 0;
        private double F3A = 0;
        private double F1B = 0;
        private double F2B = 0;
        private double F3B = 0;
        private int T1 = 0;
        private int T2 = 0;
        private int T3 = 0;
        private int T1A = 0;
        private int T2A = 0;
        private int T3A = 0;
        private int T1B = 0;
        private int T2B = 0;
        private int T3B = 0;
        /// <summary>
        /// Set by getExtractedCurve as a side effect: the first and last index of the cut, in the
        /// full recording's sample numbering. They must be read before the next getExtractedCurve
        /// call replaces them.
        /// </summary>
        private int T4_abs = 0;
        private int T5_abs = 0;
        /// <summary>
        /// Cut bounds of curve A (_1) and curve B (_2) at first. After the constructor's ordering
        /// step, _1 names whichever cut starts earlier, and after rebasing T4_1 is 0.
        /// </summary>
        private int T4_1 = 0;
        private int T5_1 = 0;
        private int T4_2 = 0;
        private int T5_2 = 0;

        /// <summary>
        /// Reused references for each label, text box and notes box as it is created. The controls
        /// live on in the tab page's Controls collection, so only the last ones made stay
        /// referenced here.
        /// </summary>
        private Label l;
        private TextBox t;
        private RichTextBox rtb;

        /// <summary>
        /// Raw per-sample grid from the file, read four columns per row and averaged by
        /// getExtractedCurve, together with the one-dimensional cut-and-smoothed result that drives
        /// all values. writeTXTFile reuses these same fields.
        /// </summary>
        private double[,] curveA;
        private double[] extractedCurveA;
        private double[,] curveB;
        private double[] extractedCurveB;

        /// <summary>
        /// Folder passed to the export dialog as its starting path.
        /// </summary>
        private string myDir;

        /// <summary>
        /// Horizontal offsets for the B-side and A-side panels and value boxes. With 0 and 0, B
        /// sits at x=10 and A at x=423. With +413 and −413 they swap columns, because 10+413=423
        /// and 423−413=10.
        /// </summary>
        private int movingSpaceA;
        private int movingSpaceB;

        /// <summary>
        /// Report images, one per file in activeFiles order. The constructor paints them and
        /// saveBitmap writes them unchanged.
        /// </summary>
        private List<Bitmap> myImageList;

        /// <summary>
        /// myZoom maps a curve value to a pixel row as y = 300 − value·myZoom − 10. It is used only
        /// while painting here and is not stored.
        /// </summary>
        public Gait(List<WBBFile> activeFiles, List<PointF[]> showGraphListNormal, List<PointF[]> showGraphListOverlay, float myZoom, string myDir)
        {
            // Must run first: it creates tabControl1, which the loop below fills with one page per
            // file.
            InitializeComponent();

            this.activeFiles = activeFiles;

            this.showGraphListNormal = showGraphListNormal;
            this.showGraphListOverlay = showGraphListOverlay;

            this.myDir = myDir;

            myImageList = new List<Bitmap>();

            // One pass per file builds both the tab page and its report bitmap. A file's tab,
            // image and activeFiles entry therefore always share index i.
            for (int i = 0; i < activeFiles.Count; i++)
            {
                // This is the report image for one file. Every control added below is also painted
                // into it at the same coordinates, so a layout change has to be made in both
                // places. 32bppRgb, since Mono cannot draw or show 16bpp and 24bpp ones.
                Bitmap bmp = new Bitmap(840, 1620, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                // All report drawing goes through g. g is disposed at the end of the loop body,
                // and only then is bmp added to myImageList.
                Graphics g = Graphics.FromImage(bmp);

                g.Clear(System.Drawing.Color.Gainsboro);

                // Tabs are added in file order, so TabPages[i] belongs to activeFiles[i].
                // AutoScroll lets the tall layout, which reaches y≈1590, scroll inside the window.
                tabControl1.TabPages.Add(activeFiles.ElementAt(i).getMyFilename());
                tabControl1.TabPages[i].AutoScroll = true;

                // Reset for each file so a column swap chosen for the previous file does not carry
                // over. The ordering branch below may set them again.
                movingSpaceB = 0;
                movingSpaceA = 0;

                // Order matters. T4_abs and T5_abs are overwritten by every getExtractedCurve
                // call, so A's bounds are copied to T4_1/T5_1 before B is cut.
                curveA = activeFiles.ElementAt(i).getGraphA();
                extractedCurveA = getExtractedCurve(curveA, activeFiles.ElementAt(i).getMyLength());
                T4_1 = T4_abs;
                T5_1 = T5_abs;

                curveB = activeFiles.ElementAt(i).getGraphB();
                extractedCurveB = getExtractedCurve(curveB, activeFiles.ElementAt(i).getMyLength());
                T4_2 = T4_abs;
                T5_2 = T5_abs;

                // Puts the earlier-starting cut into T4_1/T5_1. If B starts first, the bounds are
                // swapped and the panels keep their default columns, B left and A right. If A
                // starts first or both start together, no swap is needed and the offsets move A to
                // the left column and B to the right. Either way, the curve that starts first is
                // shown on the left.
                if (T4_1 > T4_2)
                {
                    int myValue1 = T4_2;
                    int myValue2 = T5_2;

                    T4_2 = T4_1;
                    T5_2 = T5_1;
                    T4_1 = myValue1;
                    T5_1 = myValue2;
                }
                else
                {
                    movingSpaceB = 413;
                    movingSpaceA = -413;
                }

                // Smoothing happens after the cut bounds are taken. T4/T5 therefore refer to the
                // unsmoothed threshold crossings, while T1–T3 and every percentage below use the
                // filtered arrays and their lengths.
                MovAverageFilter filter = new MovAverageFilter();
                extractedCurveA = filter.filterData(extractedCurveA);
                extractedCurveB = filter.filterData(extractedCurveB);

                // Both calls write the same shared F/T fields, so A's copy has to happen before
                // the call for B.
                calculateGaitValues(extractedCurveA);
                T1A = T1; T2A = T2; T3A = T3;
                F1A = F1; F2A = F2; F3A = F3;

                calculateGaitValues(extractedCurveB);
                T1B = T1; T2B = T2; T3B = T3;
                F1B = F1; F2B = F2; F3B = F3;

                // Rebases all four bounds on the earlier start so the left cut begins at 0.
                // Running example: A at 120–180 and B at 150–210 become 0–60 and 30–90.
                int mySub = T4_1;
                T4_1 -= mySub;
                T5_1 -= mySub;
                T4_2 -= mySub;
                T5_2 -= mySub;

                // When getAreEqual is false, the two-sided layout is built: both timelines, one
                // panel and one value block per curve, and three dot plots. Otherwise the Single
                // layout shows only curve A.
                if(activeFiles.ElementAt(i).getAreEqual() == false)
                {
                    #region Curves
                    // Each panel is a PictureBox that shows a separately drawn 403×300 bitmap.
                    // That bitmap is also stamped into the report at the PictureBox's location.
                    PictureBox pb = new PictureBox();
                    pb.Location = new Point(10, 30);
                    pb.Size = new Size(403, 300);
                    pb.BackColor = System.Drawing.Color.White;
                    pb.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb);

                    // A fresh bitmap for each panel, so panels do not share drawing state. Its
                    // Graphics is disposed once the image has been copied into the report.
                    Bitmap bmp1 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g1 = Graphics.FromImage(bmp1);

                    g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g1.Clear(System.Drawing.Color.White);
                    paintDataView(g1);
                    // Horizontal reference line at the file's actual mass, placed with the same
                    // mapping as the curves. For example, mass 70 at zoom 2 lands at y = 300 − 140
                    // − 10 = 150.
                    g1.DrawLine(new Pen(System.Drawing.Color.Black), 0, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10, 400, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10);
                    // Slot i*12 is painted in colour A and slot i*12+1 in colour B on the same
                    // canvas, both with the file's line width.
                    g1.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorA(), activeFiles.ElementAt(i).getLineWidth()), showGraphListNormal.ElementAt(i * 12));
                    g1.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorB(), activeFiles.ElementAt(i).getLineWidth()), showGraphListNormal.ElementAt(i * 12 + 1));
                    g1.DrawString("Normal timeline (first impact to last impact)", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb.Image = bmp1;
                    // Copies the finished panel into the report at the PictureBox position, so the
                    // report matches the on-screen layout.
                    g.DrawImage(bmp1, pb.Location);
                    g1.Dispose();

                    PictureBox pb1 = new PictureBox();
                    pb1.Location = new Point(423, 30);
                    pb1.Size = new Size(403, 300);
                    pb1.BackColor = System.Drawing.Color.White;
                    pb1.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb1);

                    Bitmap bmp2 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g2 = Graphics.FromImage(bmp2);

                    g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g2.Clear(System.Drawing.Color.White);
                    paintDataView(g2);
                    g2.DrawLine(new Pen(System.Drawing.Color.Black), 0, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10, 400, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10);
                    // Same two curves as the timeline panel, but taken from the overlay list.
                    g2.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorA(), activeFiles.ElementAt(i).getLineWidth()), showGraphListOverlay.ElementAt(i * 12));
                    g2.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorB(), activeFiles.ElementAt(i).getLineWidth()), showGraphListOverlay.ElementAt(i * 12 + 1));
                    g2.DrawString("Overlay with relative timing", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb1.Image = bmp2;
                    g.DrawImage(bmp2, pb1.Location);
                    g2.Dispose();

                    l = new Label();
                    l.Location = new Point(10, 360);
                    l.AutoSize = true;
                    l.Text = "1.S:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    // Labels are drawn in black Arial 10 at the control's location. Text boxes
                    // below are drawn the same way at the box's top-left without the box itself,
                    // so the report shows only the value text.
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(40, 360);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Indices are divided by 100 and labelled in seconds. With the rebased bounds
                    // 0–60 and 30–90, this gives (30 − 0)/100 = 0.30 s, the span before the second
                    // cut starts.
                    t.Text = Math.Round((T4_2 - T4_1) / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    t = new TextBox();
                    t.Location = new Point(40, 390);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Percentage of the whole span from 0 to T5_2, counted inclusively. In the
                    // running example this is 30/(90 + 1)·100 = 32.97 %.
                    t.Text = Math.Round((double)(T4_2 - T4_1) / (double)(T5_2 + 1) * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(135, 360);
                    l.AutoSize = true;
                    l.Text = "DS:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(165, 360);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Overlap of the two cuts, counted inclusively: (60 − 30 + 1)/100 = 0.31 s in
                    // the example. If the cuts do not overlap, the value is zero or negative.
                    t.Text = Math.Round((T5_1 - T4_2 + 1) / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    t = new TextBox();
                    t.Location = new Point(165, 390);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Divided by the same inclusive total span as the other phase percentages:
                    // 31/91·100 = 34.07 % in the example.
                    t.Text = Math.Round((double)(T5_1 - T4_2 + 1) / (double)(T5_2 + 1) * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(260, 360);
                    l.AutoSize = true;
                    l.Text = "2.S:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 360);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Span after the first cut ends: (90 − 60)/100 = 0.30 s in the example. The
                    // percentage below is 30/91·100 = 32.97 %.
                    t.Text = Math.Round((T5_2 - T5_1) / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 390);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)(T5_2 - T5_1) / (double)(T5_2 + 1) * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    PictureBox pb3 = new PictureBox();
                    // movingSpaceB places this B panel in the left or right column, as chosen in
                    // the ordering step after the cuts.
                    pb3.Location = new Point(10 + movingSpaceB, 434);
                    pb3.Size = new Size(403, 300);
                    pb3.BackColor = System.Drawing.Color.White;
                    pb3.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb3);

                    Bitmap bmp3 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g3 = Graphics.FromImage(bmp3);

                    g3.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g3.Clear(System.Drawing.Color.White);
                    paintDataView(g3);
                    g3.DrawLine(new Pen(System.Drawing.Color.Black), 0, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10, 400, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10);
                    // Only slot i*12+1 (curve B) is drawn here. The caption gives the filtered B
                    // array length divided by 100, in seconds.
                    g3.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorB(), activeFiles.ElementAt(i).getLineWidth()), showGraphListOverlay.ElementAt(i * 12 + 1));
                    g3.DrawString("Left (blue) curve" + " : " + Math.Round(extractedCurveB.Length / 100.0, 2)+ " s", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    // Circles mark the three points from calculateGaitValues. x scales the index
                    // to the 400 px width as T/Length·400, y uses the curve's value-to-pixel
                    // mapping, and the −7 offsets centre a 15 px circle on the point.
                    g3.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorB()), (float)T1B / extractedCurveB.Length * 400 - 7, (float)300 - (float)F1B * myZoom - 10 - 7, 15, 15);
                    g3.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorB()), (float)T2B / extractedCurveB.Length * 400 - 7, (float)300 - (float)F2B * myZoom - 10 - 7, 15, 15);
                    g3.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorB()), (float)T3B / extractedCurveB.Length * 400 - 7, (float)300 - (float)F3B * myZoom - 10 - 7, 15, 15);
                    pb3.Image = bmp3;
                    g.DrawImage(bmp3, pb3.Location);
                    g3.Dispose();

                    PictureBox pb2 = new PictureBox();
                    // The A panel takes the other column through movingSpaceA, so the two panels
                    // never overlap.
                    pb2.Location = new Point(423 + movingSpaceA, 434);
                    pb2.Size = new Size(403, 300);
                    pb2.BackColor = System.Drawing.Color.White;
                    pb2.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb2);

                    Bitmap bmp4 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g4 = Graphics.FromImage(bmp4);

                    g4.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g4.Clear(System.Drawing.Color.White);
                    paintDataView(g4);
                    g4.DrawLine(new Pen(System.Drawing.Color.Black), 0, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10, 400, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10);
                    // Slot i*12 (curve A) on its own, marked with A's three points in the same way
                    // as the B panel.
                    g4.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorA(), activeFiles.ElementAt(i).getLineWidth()), showGraphListOverlay.ElementAt(i * 12));
                    g4.DrawString("Right (red) curve" + " : " + Math.Round(extractedCurveA.Length / 100.0, 2) + " s", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    g4.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorA()), (float)T1A / extractedCurveA.Length * 400 - 7, (float)300 - (float)F1A * myZoom - 10 - 7, 15, 15);
                    g4.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorA()), (float)T2A / extractedCurveA.Length * 400 - 7, (float)300 - (float)F2A * myZoom - 10 - 7, 15, 15);
                    g4.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorA()), (float)T3A / extractedCurveA.Length * 400 - 7, (float)300 - (float)F3A * myZoom - 10 - 7, 15, 15);
                    pb2.Image = bmp4;
                    g.DrawImage(bmp4, pb2.Location);
                    g4.Dispose();
                    #endregion

                    #region SideBySide
                    // The filename header is drawn into the report at a fixed (10, 10) rather than
                    // at l.Location; here the two are the same.
                    l = new Label();
                    l.Location = new Point(10, 10);
                    l.AutoSize = true;
                    l.Text = "FILE: " + activeFiles.ElementAt(i).getMyFilename();
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), 10, 10);

                    // Value rows follow the panel offsets. Each B-side label and box adds
                    // movingSpaceB and each A-side one adds movingSpaceA, so every row stays under
                    // its own curve panel.
                    l = new Label();
                    l.Location = new Point(10 + movingSpaceB, 770);
                    l.AutoSize = true;
                    l.Text = "T1:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(40 + movingSpaceB, 770);
                    t.ReadOnly = true;
                    // The box colour grades how far T1, as a percentage of the curve length, lies
                    // from 23 (see getColorT). The same colour is used as the text brush in the
                    // report, so the report shows coloured text rather than a coloured box.
                    t.BackColor = getColorT(Math.Round((double)T1B / (double)extractedCurveB.Length * 100.0, 2), 23);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T1B / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(40 + movingSpaceB, 800);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T1B / (double)extractedCurveB.Length * 100.0, 2), 23);
                    t.Size = new Size(80, 20);
                    // Index as a percentage of the filtered curve length. For example, T1B = 45 on
                    // a 200-sample curve gives 22.5 %.
                    t.Text = Math.Round((double)T1B / (double)extractedCurveB.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(135 + movingSpaceB, 770);
                    l.AutoSize = true;
                    l.Text = "T2:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(165 + movingSpaceB, 770);
                    t.ReadOnly = true;
                    // T2 is graded against 48 and T3 below against 76, on the same colour scale as
                    // T1.
                    t.BackColor = getColorT(Math.Round((double)T2B / (double)extractedCurveB.Length * 100.0, 2), 48);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T2B / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(165 + movingSpaceB, 800);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T2B / (double)extractedCurveB.Length * 100.0, 2), 48);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T2B / (double)extractedCurveB.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(260 + movingSpaceB, 770);
                    l.AutoSize = true;
                    l.Text = "T3:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290 + movingSpaceB, 770);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T3B / (double)extractedCurveB.Length * 100.0, 2), 76);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T3B / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(290 + movingSpaceB, 800);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T3B / (double)extractedCurveB.Length * 100.0, 2), 76);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T3B / (double)extractedCurveB.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(423 + movingSpaceA, 770);
                    l.AutoSize = true;
                    l.Text = "T1:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(453 + movingSpaceA, 770);
                    t.ReadOnly = true;
                    // The A-side block repeats the B-side block with curve A's results and the
                    // same targets.
                    t.BackColor = getColorT(Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2), 23);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T1A / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(453 + movingSpaceA, 800);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2), 23);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(548 + movingSpaceA, 770);
                    l.AutoSize = true;
                    l.Text = "T2:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(578 + movingSpaceA, 770);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2), 48);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T2A / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(578 + movingSpaceA, 800);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2), 48);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(673 + movingSpaceA, 770);
                    l.AutoSize = true;
                    l.Text = "T3:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(698 + movingSpaceA, 770);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2), 76);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T3A / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(698 + movingSpaceA, 800);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2), 76);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(10 + movingSpaceB, 840);
                    l.AutoSize = true;
                    l.Text = "F1:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(40 + movingSpaceB, 840);
                    t.ReadOnly = true;
                    // F1 as a percentage of the actual mass, graded against 117 by getColorF. A
                    // mass of 0 makes the quotient infinite or NaN, which getColorF turns into
                    // Gainsboro.
                    t.BackColor = getColorF(Math.Round(F1B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 117);
                    t.Size = new Size(80, 20);
                    // Curve values are multiplied by 9.81 and shown in N; for example, 80 becomes
                    // 784.8 N.
                    t.Text = Math.Round(F1B * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(40 + movingSpaceB, 870);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F1B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 117);
                    t.Size = new Size(80, 20);
                    // The percentage appears only when the mass exceeds 1; otherwise the box reads
                    // n.w. The colour above is still computed from the raw quotient.
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F1B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(135 + movingSpaceB, 840);
                    l.AutoSize = true;
                    l.Text = "F2:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(165 + movingSpaceB, 840);
                    t.ReadOnly = true;
                    // F2 is graded against 75 here, and F3 against 109 further down.
                    t.BackColor = getColorF(Math.Round(F2B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 75);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F2B * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(165 + movingSpaceB, 870);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F2B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 75);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F2B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(260 + movingSpaceB, 840);
                    l.AutoSize = true;
                    l.Text = "F3:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290 + movingSpaceB, 840);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F3B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 109);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F3B * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(290 + movingSpaceB, 870);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F3B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 109);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F3B / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(423 + movingSpaceA, 840);
                    l.AutoSize = true;
                    l.Text = "F1:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(453 + movingSpaceA, 840);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F1A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 117);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F1A * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(453 + movingSpaceA, 870);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F1A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 117);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F1A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(548 + movingSpaceA, 840);
                    l.AutoSize = true;
                    l.Text = "F2:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(578 + movingSpaceA, 840);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F2A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 75);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F2A * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(578 + movingSpaceA, 870);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F2A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 75);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F2A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(673 + movingSpaceA, 840);
                    l.AutoSize = true;
                    l.Text = "F3:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(698 + movingSpaceA, 840);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F3A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 109);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F3A * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(698 + movingSpaceA, 870);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F3A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 109);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F3A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    // Timing rows sit at fixed x positions and do not follow the column swap. The
                    // left column always describes the earlier cut (T4_1–T5_1) and the right
                    // column the later one.
                    l = new Label();
                    l.Location = new Point(10, 933);
                    l.AutoSize = true;
                    l.Text = "Contact time:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(100, 930);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Length of the first cut, inclusive of both ends: (60 − 0 + 1)/100 = 0.61 s
                    // in the example.
                    t.Text = Math.Round((T5_1 - T4_1 + 1) / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(200, 933);
                    l.AutoSize = true;
                    l.Text = "In [%] of cycle:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 930);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Divided by the same inclusive total span (T5_2 + 1) as the phase
                    // percentages: 61/91·100 = 67.03 %.
                    t.Text = Math.Round((double)(T5_1 - T4_1 + 1) / (double)(T5_2 + 1) * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(423, 933);
                    l.AutoSize = true;
                    l.Text = "Contact time:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(513, 930);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Length of the second cut: (90 − 30 + 1)/100 = 0.61 s in the example.
                    t.Text = Math.Round((T5_2 - T4_2 + 1) / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(613, 933);
                    l.AutoSize = true;
                    l.Text = "In [%] of cycle:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(698, 930);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)(T5_2 - T4_2 + 1) / (double)(T5_2 + 1) * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(10, 963);
                    l.AutoSize = true;
                    l.Text = "Start:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(100, 960);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // After rebasing, the first cut always starts at index 0, so its start is
                    // fixed text.
                    t.Text = "0.00 s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(200, 963);
                    l.AutoSize = true;
                    l.Text = "End:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 960);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // End of the first cut relative to its own start: 60/100 = 0.60 s in the
                    // example.
                    t.Text = Math.Round(T5_1 / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(423, 963);
                    l.AutoSize = true;
                    l.Text = "Start:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(513, 960);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Start of the second cut relative to the first: 30/100 = 0.30 s in the
                    // example.
                    t.Text = Math.Round(T4_2 / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(613, 963);
                    l.AutoSize = true;
                    l.Text = "End:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(698, 960);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T5_2 / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(10, 993);
                    l.AutoSize = true;
                    l.Text = "M (F1/T1):";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(100, 990);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // F1 in N, divided by 10 and by the T1 index. Because T1/100 is seconds, this
                    // equals N per second in thousands. Example: F1B = 80 and T1B = 20 give
                    // (784.8/10)/20 = 3.92, that is 784.8/0.20 = 3924. A T1 of 0 makes the
                    // quotient infinite.
                    t.Text = Math.Round(((F1B * 9.81) / 10.0) / T1B, 2) + "  e+03";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(423, 993);
                    l.AutoSize = true;
                    l.Text = "M (F1/T1):";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(513, 990);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(((F1A * 9.81) / 10.0) / T1A, 2) + "  e+03";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    // The bottom row holds three dot plots: both dot sets together, then B alone,
                    // then A alone.
                    PictureBox pb5 = new PictureBox();
                    pb5.Location = new Point(10, 1060);
                    pb5.Size = new Size(200, 300);
                    pb5.BackColor = System.Drawing.Color.White;
                    pb5.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb5);

                    Bitmap bmp5 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g5 = Graphics.FromImage(bmp5);

                    g5.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g5.Clear(System.Drawing.Color.White);
                    // Slot i*12+11 holds curve B's dot set and slot i*12+10 curve A's. Each point
                    // is drawn as a 3 px dot at its stored coordinates, and points whose X equals
                    // 100 are skipped. Both sets share this panel.
                    for(int j = 0; j < showGraphListOverlay.ElementAt( i * 12 + 11).Length; j++)
                    {
                        if (showGraphListOverlay.ElementAt(i * 12 + 11)[j].X != 100)
                        {
                            g5.FillEllipse(new SolidBrush(activeFiles.ElementAt(i).getColorB()), showGraphListOverlay.ElementAt(i * 12 + 11)[j].X, showGraphListOverlay.ElementAt(i * 12 + 11)[j].Y, 3, 3);
                        }
                    }
                    for (int j = 0; j < showGraphListOverlay.ElementAt(i * 12 + 10).Length; j++)
                    {
                        if (showGraphListOverlay.ElementAt(i * 12 + 10)[j].X != 100)
                        {
                            g5.FillEllipse(new SolidBrush(activeFiles.ElementAt(i).getColorA()), showGraphListOverlay.ElementAt(i * 12 + 10)[j].X, showGraphListOverlay.ElementAt(i * 12 + 10)[j].Y, 3, 3);
                        }
                    }
                    g5.DrawString("COP curves", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb5.Image = bmp5;
                    g.DrawImage(bmp5, pb5.Location);
                    g5.Dispose();

                    // B's dot set alone, filtered by the same X check.
                    PictureBox pb6 = new PictureBox();
                    pb6.Location = new Point(220, 1060);
                    pb6.Size = new Size(200, 300);
                    pb6.BackColor = System.Drawing.Color.White;
                    pb6.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb6);

                    Bitmap bmp6 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g6 = Graphics.FromImage(bmp6);

                    g6.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g6.Clear(System.Drawing.Color.White);
                    for (int j = 0; j < showGraphListOverlay.ElementAt(i * 12 + 11).Length; j++)
                    {
                        if (showGraphListOverlay.ElementAt(i * 12 + 11)[j].X != 100)
                        {
                            g6.FillEllipse(new SolidBrush(activeFiles.ElementAt(i).getColorB()), showGraphListOverlay.ElementAt(i * 12 + 11)[j].X, showGraphListOverlay.ElementAt(i * 12 + 11)[j].Y, 3, 3);
                        }
                    }
                    g6.DrawString("Left (blue) COP curve", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb6.Image = bmp6;
                    g.DrawImage(bmp6, pb6.Location);
                    g6.Dispose();

                    // A's dot set alone, filtered by the same X check.
                    PictureBox pb7 = new PictureBox();
                    pb7.Location = new Point(430, 1060);
                    pb7.Size = new Size(200, 300);
                    pb7.BackColor = System.Drawing.Color.White;
                    pb7.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb7);

                    Bitmap bmp7 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g7 = Graphics.FromImage(bmp7);

                    g7.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g7.Clear(System.Drawing.Color.White);
                    for (int j = 0; j < showGraphListOverlay.ElementAt(i * 12 + 10).Length; j++)
                    {
                        if (showGraphListOverlay.ElementAt(i * 12 + 10)[j].X != 100)
                        {
                            g7.FillEllipse(new SolidBrush(activeFiles.ElementAt(i).getColorA()), showGraphListOverlay.ElementAt(i * 12 + 10)[j].X, showGraphListOverlay.ElementAt(i * 12 + 10)[j].Y, 3, 3);
                        }
                    }
                    g7.DrawString("Right (red) COP curve", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb7.Image = bmp7;
                    g.DrawImage(bmp7, pb7.Location);
                    g7.Dispose();
                    #endregion
                }
                      
                else
                {
                    #region Single
                    // Single layout. Only curve A is shown, using slots i*12 and i*12+10 and A's
                    // results. Curve B's panels and the two-cut timing boxes are left out.
                    l = new Label();
                    l.Location = new Point(10, 10);
                    l.AutoSize = true;
                    l.Text = "FILE: " + activeFiles.ElementAt(i).getMyFilename();
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    // Timeline panel at the top, showing only slot i*12.
                    PictureBox pb = new PictureBox();
                    pb.Location = new Point(10, 30);
                    pb.Size = new Size(403, 300);
                    pb.BackColor = System.Drawing.Color.White;
                    pb.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb);

                    Bitmap bmp1 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g1 = Graphics.FromImage(bmp1);

                    g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g1.Clear(System.Drawing.Color.White);
                    paintDataView(g1);
                    g1.DrawLine(new Pen(System.Drawing.Color.Black), 0, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10, 400, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10);
                    g1.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorA(), activeFiles.ElementAt(i).getLineWidth()), showGraphListNormal.ElementAt(i * 12));
                    g1.DrawString("Normal timeline (first impact to last impact)", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb.Image = bmp1;
                    g.DrawImage(bmp1, pb.Location);
                    g1.Dispose();

                    // The overlay panel is stacked under the timeline here instead of beside it,
                    // which moves all value rows up compared with the two-curve layout.
                    PictureBox pb2 = new PictureBox();
                    pb2.Location = new Point(10, 353);
                    pb2.Size = new Size(403, 300);
                    pb2.BackColor = System.Drawing.Color.White;
                    pb2.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb2);

                    Bitmap bmp2 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g2 = Graphics.FromImage(bmp2);

                    g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g2.Clear(System.Drawing.Color.White);
                    paintDataView(g2);
                    g2.DrawLine(new Pen(System.Drawing.Color.Black), 0, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10, 400, (float)((float)300 - (float)activeFiles.ElementAt(i).getMyActualMass() * myZoom) - 10);
                    g2.DrawCurve(new Pen(activeFiles.ElementAt(i).getColorA(), activeFiles.ElementAt(i).getLineWidth()), showGraphListOverlay.ElementAt(i * 12));
                    g2.DrawString("Single curve" + " : " + Math.Round(extractedCurveA.Length / 100.0, 2) + " s", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    // Same circle placement as in the two-curve panels, using A's points.
                    g2.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorA()), (float)T1A / extractedCurveA.Length * 400 - 7, (float)300 - (float)F1A * myZoom - 10 - 7, 15, 15);
                    g2.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorA()), (float)T2A / extractedCurveA.Length * 400 - 7, (float)300 - (float)F2A * myZoom - 10 - 7, 15, 15);
                    g2.DrawEllipse(new Pen(activeFiles.ElementAt(i).getColorA()), (float)T3A / extractedCurveA.Length * 400 - 7, (float)300 - (float)F3A * myZoom - 10 - 7, 15, 15);
                    pb2.Image = bmp2;
                    g.DrawImage(bmp2, pb2.Location);
                    g2.Dispose();

                    l = new Label();
                    l.Location = new Point(10, 680);
                    l.AutoSize = true;
                    l.Text = "T1:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    // T boxes use the same targets and colour scale as in the two-curve layout.
                    t = new TextBox();
                    t.Location = new Point(40, 680);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2), 23);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T1A / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(40, 710);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2), 23);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(135, 680);
                    l.AutoSize = true;
                    l.Text = "T2:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(165, 680);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2), 48);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T2A / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(165, 710);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2), 48);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(260, 680);
                    l.AutoSize = true;
                    l.Text = "T3:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 680);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2), 76);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(T3A / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 710);
                    t.ReadOnly = true;
                    t.BackColor = getColorT(Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2), 76);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2) + " %";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(10, 750);
                    l.AutoSize = true;
                    l.Text = "F1:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    // F boxes use the same mass percentage, n.w. rule and targets as in the
                    // two-curve layout.
                    t = new TextBox();
                    t.Location = new Point(40, 750);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F1A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 117);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F1A * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(40, 780);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F1A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 117);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F1A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(135, 750);
                    l.AutoSize = true;
                    l.Text = "F2:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(165, 750);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F2A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 75);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F2A * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(165, 780);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F2A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 75);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F2A / activeFiles.ElementAt(i).getMyActualMass() * 100.0,2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(260, 750);
                    l.AutoSize = true;
                    l.Text = "F3:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 750);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F3A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 109);
                    t.Size = new Size(80, 20);
                    t.Text = Math.Round(F3A * 9.81, 2) + " N";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 780);
                    t.ReadOnly = true;
                    t.BackColor = getColorF(Math.Round(F3A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2), 109);
                    t.Size = new Size(80, 20);
                    if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(F3A / activeFiles.ElementAt(i).getMyActualMass() * 100.0, 2) + " %";
                    else t.Text = "n.w.";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(t.BackColor), t.Location);

                    l = new Label();
                    l.Location = new Point(10, 833);
                    l.AutoSize = true;
                    l.Text = "Contact time:";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(100, 830);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Uses the rebased T4_1/T5_1, that is, whichever cut started earlier after the
                    // ordering step.
                    t.Text = Math.Round((T5_1 - T4_1 + 1) / 100.0, 2) + " s";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    l = new Label();
                    l.Location = new Point(200, 833);
                    l.AutoSize = true;
                    l.Text = "M (F1/T1):";
                    tabControl1.TabPages[i].Controls.Add(l);
                    g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                    t = new TextBox();
                    t.Location = new Point(290, 830);
                    t.ReadOnly = true;
                    t.BackColor = System.Drawing.Color.White;
                    t.Size = new Size(80, 20);
                    // Same N-per-time figure as in the two-curve layout, computed from curve A.
                    t.Text = Math.Round(((F1A * 9.81) / 10.0) / T1A, 2) + "  e+03";
                    tabControl1.TabPages[i].Controls.Add(t);
                    g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                    // Only A's dot set is plotted, with the same X check.
                    PictureBox pb5 = new PictureBox();
                    pb5.Location = new Point(10, 920);
                    pb5.Size = new Size(200, 300);
                    pb5.BackColor = System.Drawing.Color.White;
                    pb5.BorderStyle = BorderStyle.FixedSingle;
                    tabControl1.TabPages[i].Controls.Add(pb5);

                    Bitmap bmp5 = new Bitmap(403, 300, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g5 = Graphics.FromImage(bmp5);

                    g5.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g5.Clear(System.Drawing.Color.White);
                    for (int j = 0; j < showGraphListOverlay.ElementAt(i * 12 + 10).Length; j++)
                    {
                        if (showGraphListOverlay.ElementAt(i * 12 + 10)[j].X != 100)
                        {
                            g5.FillEllipse(new SolidBrush(activeFiles.ElementAt(i).getColorA()), showGraphListOverlay.ElementAt(i * 12 + 10)[j].X, showGraphListOverlay.ElementAt(i * 12 + 10)[j].Y, 3, 3);
                        }
                    }
                    g5.DrawString("Single COP curve", new Font("Arial", 8), new SolidBrush(System.Drawing.Color.Black), 5, 5);
                    pb5.Image = bmp5;
                    g.DrawImage(bmp5, pb5.Location);
                    g5.Dispose();
                    #endregion
                }

                // Footer shared by both layouts. Mass, notes and caption sit at fixed positions
                // below the taller layout.
                l = new Label();
                l.Location = new Point(10, 1390);
                l.AutoSize = true;
                l.Text = "Patient's Mass:";
                tabControl1.TabPages[i].Controls.Add(l);
                g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                t = new TextBox();
                t.Location = new Point(100, 1390);
                t.ReadOnly = true;
                t.BackColor = System.Drawing.Color.Gainsboro;
                t.Size = new Size(80, 20);
                // A mass at or below 1 shows n.w., the same rule the percentage boxes use.
                if (activeFiles.ElementAt(i).getMyActualMass() > 1) t.Text = Math.Round(activeFiles.ElementAt(i).getMyActualMass(), 2) + " kg";
                else t.Text = "n.w.";
                tabControl1.TabPages[i].Controls.Add(t);
                g.DrawString(t.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), t.Location);

                l = new Label();
                l.Location = new Point(10, 1430);
                l.AutoSize = true;
                l.Text = "Notes:";
                tabControl1.TabPages[i].Controls.Add(l);
                g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                // Notes come from the file and are shown read-only with the file's own font. The
                // report copy is drawn from the box's top-left and is not limited to the 810×100
                // area.
                rtb = new RichTextBox();
                rtb.Location = new Point(10, 1460);
                rtb.ReadOnly = true;
                rtb.BackColor = System.Drawing.Color.White;
                rtb.BorderStyle = BorderStyle.FixedSingle;
                rtb.ScrollBars = RichTextBoxScrollBars.Vertical;
                rtb.Size = new Size(810, 100);
                rtb.Text = activeFiles.ElementAt(i).getMyText();
                rtb.Font = activeFiles.ElementAt(i).getMyFont();
                tabControl1.TabPages[i].Controls.Add(rtb);
                g.DrawString(rtb.Text, rtb.Font, new SolidBrush(System.Drawing.Color.Black), rtb.Location);

                l = new Label();
                l.Location = new Point(10, 1590);
                l.AutoSize = true;
                l.Text = "Low Cost Force Lab: Gait Module";
                tabControl1.TabPages[i].Controls.Add(l);
                g.DrawString(l.Text, new System.Drawing.Font("Arial", 10), new SolidBrush(System.Drawing.Color.Black), l.Location);

                // Graphics.Save only records a graphics state and writes nothing. The image stays
                // in memory until saveBitmap writes it.
                g.Save();
                g.Dispose();
                // Added at position i, matching tab i and activeFiles[i].
                myImageList.Add(bmp);
            }
        }

        /// <summary>
        /// Finds the highest value in the first half (F1 at T1), the highest in the second half (F3
        /// at T3), and the lowest between them (F2 at T2), writing all six to the shared fields.
        /// For a 10-sample array, the first search covers indices 1–4 and the second 6–9, so
        /// indices 0 and 5 are never candidates for F1 or F3.
        /// </summary>
        private void calculateGaitValues(double[] extractedSingleGraph)
        {
            double myVal = 0;

            // The strict > keeps the earliest index on ties. The running maximum starts at 0, so
            // if no sample in range exceeds 0, F1 and T1 are not assigned and keep their previous
            // values.
            for(int i = 1; i < extractedSingleGraph.Length / 2; i++)
            {
                if(extractedSingleGraph[i] > myVal)
                {
                    myVal = extractedSingleGraph[i];
                    F1 = extractedSingleGraph[i];
                    T1 = i;
                }
            }

            myVal = 0;

            // Same search over the second half, starting one past the midpoint, with the same tie
            // and zero rules for F3 and T3.
            for (int i = extractedSingleGraph.Length / 2 + 1; i < extractedSingleGraph.Length; i++)
            {
                if (extractedSingleGraph[i] > myVal)
                {
                    myVal = extractedSingleGraph[i];
                    F3 = extractedSingleGraph[i];
                    T3 = i;
                }
            }

            // The valley search starts from F1, so F2 and T2 are set only if some sample from T1
            // up to T3 is lower than F1. If T1 ≥ T3 the loop does not run and they keep their
            // previous values.
            myVal = F1;

            for (int i = T1; i < T3; i++)
            {
                if (extractedSingleGraph[i] < myVal)
                {
                    myVal = extractedSingleGraph[i];
                    F2 = extractedSingleGraph[i];
                    T2 = i;
                }
            }
        }

        /// <summary>
        /// Grid for a 400×300 panel: light vertical lines every 40 px (x = 0, 40, …, 400) and
        /// horizontal lines every 20 px shifted up by 10 (y = −10, 10, …, 290).
        /// </summary>
        private void paintDataView(Graphics g)
        {
            for (int i = 0; i < 401; i++)
            {
                if (i % 40 == 0)
                {
                    g.DrawLine(new Pen(System.Drawing.Color.LightGray), i, 0, i, 300);
                }
            }

            for (int i = 0; i < 301; i++)
            {
                if (i % 20 == 0)
                {
                    g.DrawLine(new Pen(System.Drawing.Color.LightGray), 0, i - 10, 400, i - 10);
                }
            }

            // Darker line at y = 290, the level where a value of 0 lands under the y = 300 −
            // value·zoom − 10 mapping.
            g.DrawLine(new Pen(System.Drawing.Color.Gray), 0, 300 - 10, 400, 300 - 10);
        }

        /// <summary>
        /// Attached to the tab control in InitializeComponent. Every tab is fully built in the
        /// constructor, so changing tabs runs nothing here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Attached to the tab control's mouse clicks; it has no body.
        /// </summary>
        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Cuts the active part out of a recording. It averages the four columns of each row and
        /// keeps the range from one sample before the first average ≥ 2 to one sample after the
        /// last. It returns those unsmoothed averages and leaves the bounds in T4_abs and T5_abs.
        /// </summary>
        private double[] getExtractedCurve(double[,] graph, int myLength)
        {
            // Extract
            int myStart = 0;

            // Scans forward until the average reaches 2 or the last index is hit. Example:
            // averages 0, 0.5, 1, 3, … stop at index 3, so the cut starts at 2.
            while ((((graph[myStart, 0] + graph[myStart, 1] + graph[myStart, 2] + graph[myStart, 3]) / 4) < 2) && myStart < myLength - 1)
            {
                myStart++;
            }

            int myN = myStart - 1;
            // Clamps the one-sample margin. A start at 0 stays 0, and a scan that reached the end
            // without meeting the threshold falls back to 0, so the whole recording is used.
            if (myStart == 0) myN = 0;
            if (myStart == myLength - 1) myN = 0;

            // Exposes the start to the caller, which must copy it before cutting the other curve.
            T4_abs = myN;

            myStart = myLength - 1;

            // The same threshold scan run backwards from the last index, stopping at 0.
            while ((((graph[myStart, 0] + graph[myStart, 1] + graph[myStart, 2] + graph[myStart, 3]) / 4) < 2) && myStart > 0)
            {
                myStart--;
            }

            // One sample past the last index that meets the threshold, mirroring the start margin.
            int myM = myStart + 1;

            // If the last sample already meets the threshold, the end stays there. If the scan
            // reached 0, the end falls back to the last index. With no sample at 2 or above, both
            // fallbacks give the full range 0 to myLength − 1.
            if(myStart == myLength - 1) myM = myLength - 1;
            if(myStart == 0) myM = myLength - 1;

            T5_abs = myM;

            // Inclusive length; for example, bounds 2 to 50 give 49 samples.
            int myLength2 = myM - myN + 1;

            double[] extractedCurve = new double[myLength2];

            for (int i = myN; i <= myM; i++)
            {
                // Each entry is the same four-column average used by the threshold test, indexed
                // from 0 at myN.
                extractedCurve[i - myN] = (graph[i, 0] + graph[i, 1] + graph[i, 2] + graph[i, 3]) / 4; ;
            }

            return extractedCurve;
        }

        private void screenShot(int index)
        {
        }

        /// <summary>
        /// Writes report image index next to the recording it belongs to.
        /// </summary>
        private void saveBitmap(int index, string filename)
        {
            string myPath = filename;
            // Replaces the last four characters with .png, so walk01.csv becomes walk01.png in the
            // same folder. A name shorter than four characters makes Substring throw.
            myPath = (myPath.Substring(0, myPath.Length - 4)) + ".png";
            myImageList.ElementAt(index).Save(myPath);
        
        }

        private void reportForCurrentFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectedIndex is also the file and image index, because tabs were added in
            // activeFiles order.
            saveBitmap(tabControl1.SelectedIndex, activeFiles.ElementAt(tabControl1.SelectedIndex).getMyFilename());
        }

        private void paintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves every report image, each beside its own recording.
            for (int i = 0; i < activeFiles.Count; i++)
            {
                 saveBitmap(i, activeFiles.ElementAt(i).getMyFilename());
            }
        }

        /// <summary>
        /// Maps the distance between a percentage and a target to a colour running from green to
        /// red.
        /// </summary>
        private Color getColorT(double myVal, double myAim)
        {
            if (double.IsInfinity(myVal) || double.IsNaN(myVal)) return Color.Gainsboro;
            else
            {
                // index = |(|val| − |aim|)|·25, capped at 255, gives RGB(index, 255 − index, 0).
                // Example: 25 against 23 gives 50, that is RGB(50, 205, 0). A distance of 10.2 or
                // more gives pure red.
                int myIndex = (int)(Math.Abs(Math.Abs(myVal) - Math.Abs(myAim)) * 25.0);
                if (myIndex > 255) myIndex = 255;
                Color myColor = Color.FromArgb(myIndex, 255 - myIndex, 0);
                return myColor;
            }
        }

        /// <summary>
        /// Same colour scale as getColorT, used for force percentages.
        /// </summary>
        private Color getColorF(double myVal, double myAim)
        {
            if (double.IsInfinity(myVal) || double.IsNaN(myVal)) return Color.Gainsboro;
            else
            {
                // Half the slope of getColorT (12.5 per unit), so red is reached at a distance of
                // 20.4. Example: 120 % against 117 gives 37.5, truncated to 37, that is RGB(37,
                // 218, 0).
                int myIndex = (int)(Math.Abs(Math.Abs(myVal) - Math.Abs(myAim)) * 12.5);
                if (myIndex > 255) myIndex = 255;
                Color myColor = Color.FromArgb(myIndex, 255 - myIndex, 0);
                return myColor;
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bound to the Close menu item, which the designer gives the Alt+F4 shortcut.
            this.Close();
        }

        /// <summary>
        /// Exports the selected tab's file. The dialog starts at myDir. On OK with a non-empty
        /// folder, writeTXTFile writes the values. Any exception from the dialog or the write is
        /// caught and shown as a warning box.
        /// </summary>
        private void exportGaitValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExportGait eg = new ExportGait();
                eg.setMyPath(myDir);
                // The folder, CSV choice and comma choice are read from the dialog only after it
                // closes with OK.
                if (eg.ShowDialog() == DialogResult.OK)
                {
                    string myPath = eg.getMyPath();
                    if (myPath.Length > 0)
                    {
                        string myFilePath;
                        string myAdder = "G";
                        myFilePath = activeFiles.ElementAt(tabControl1.SelectedIndex).getMyFilename();
                        // Path.GetFileNameWithoutExtension drops both folder and extension, so
                        // data\walk01.csv becomes walk01, giving <folder>\walk01_G.csv, or _G.txt
                        // when CSV is not chosen.
                        if (!eg.getIsCSVWanted()) myFilePath = myPath + "\\" + Path.GetFileNameWithoutExtension(myFilePath) + "_" + myAdder + ".txt"; else myFilePath = myPath + "\\" + Path.GetFileNameWithoutExtension(myFilePath) + "_" + myAdder + ".csv";
                        writeTXTFile(myFilePath, activeFiles.ElementAt(tabControl1.SelectedIndex), eg.getIsCommaWanted(), eg.getIsCSVWanted());
                    }
                }

                eg.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show("Something wrent wrong while exporting data to disk", "Warning");
            }
        } 

        /// <summary>
        /// Writes three lines for one recording: a header, an Abs. row (times in s, forces in N),
        /// and a Rel. row (times as % of filtered curve length, forces as % of mass).
        /// </summary>
        private void writeTXTFile(string myFilename, WBBFile myWBBFile, bool isCommaWanted, bool isCSVWanted)
        {
            // Creates the file, replacing any existing one with the same name.
            StreamWriter sw = new StreamWriter(myFilename);

            string myToWrite = "";

            // Two-curve files get twelve columns, with L for curve B and R for curve A, matching
            // the panel captions; single files get six. The leading separator leaves the first
            // header cell empty above the Abs. and Rel. row labels.
            if (myWBBFile.getAreEqual() == false) myToWrite = ";T1 L;T2 L;T3 L;F1 L;F2 L;F3 L;T1 R;T2 R;T3 R;F1 R;F2 R;F3 R";
            else myToWrite = ";T1;T2;T3;F1;F2;F3";
            // The header is written with ; and turned into tabs for .txt output.
            if (!isCSVWanted) myToWrite = myToWrite.Replace(";", "\t");
            sw.WriteLine(myToWrite);
            myToWrite = "Abs.";
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            
            // Recomputes the cut, smoothing and gait values from the WBBFile itself, in the same
            // order as the constructor. This overwrites the shared curve and result fields, so the
            // result does not depend on which tab was built last.
            curveA = myWBBFile.getGraphA();
            extractedCurveA = getExtractedCurve(curveA, myWBBFile.getMyLength());

            curveB = myWBBFile.getGraphB();
            extractedCurveB = getExtractedCurve(curveB, myWBBFile.getMyLength());

            // Smoothed as in the tabs, so the exported values are the ones shown there.
            MovAverageFilter filter = new MovAverageFilter();
            extractedCurveA = filter.filterData(extractedCurveA);
            extractedCurveB = filter.filterData(extractedCurveB);

            // A is copied before B is computed, because both calls share the same F/T fields.
            calculateGaitValues(extractedCurveA);
            T1A = T1; T2A = T2; T3A = T3;
            F1A = F1; F2A = F2; F3A = F3;

            calculateGaitValues(extractedCurveB);
            T1B = T1; T2B = T2; T3B = T3;
            F1B = F1; F2B = F2; F3B = F3;

            // The first six values always come from curve B. Curve A's six follow only for
            // two-curve files.
            myToWrite += Math.Round(T1B / 100.0, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round(T2B / 100.0, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round(T3B / 100.0, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round(F1B * 9.81, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round(F2B * 9.81, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round(F3B * 9.81, 2);
            // The separator before A's block is added only when that block is written, so single
            // files end without a trailing separator.
            if (myWBBFile.getAreEqual() == false)
            {
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round(T1A / 100.0, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round(T2A / 100.0, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round(T3A / 100.0, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round(F1A * 9.81, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round(F2A * 9.81, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round(F3A * 9.81, 2);
            }
            // Numbers are formatted with the current culture. Unless commas are wanted, every
            // comma becomes a dot. Separators are ; or tab, so only decimal marks change, for
            // example 0,3 becomes 0.3.
            if (!isCommaWanted)
            {
                myToWrite = myToWrite.Replace(",", ".");
            }
            sw.WriteLine(myToWrite);

            myToWrite = "Rel.";
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            // Same relative figures as the tab boxes: index over filtered length ·100.
            myToWrite += Math.Round((double)T1B / (double)extractedCurveB.Length * 100.0, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round((double)T2B / (double)extractedCurveB.Length * 100.0, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            myToWrite += Math.Round((double)T3B / (double)extractedCurveB.Length * 100.0, 2);
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            // Force over mass ·100, or n.w. when the mass is 1 or less, the same rule the tab
            // boxes use.
            if (myWBBFile.getMyActualMass() > 1) myToWrite += Math.Round(F1B / myWBBFile.getMyActualMass() * 100.0, 2);
            else myToWrite += "n.w.";
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            if (myWBBFile.getMyActualMass() > 1) myToWrite += Math.Round(F2B / myWBBFile.getMyActualMass() * 100.0, 2);
            else myToWrite += "n.w.";
            if (isCSVWanted) myToWrite += ";";
            else myToWrite += "\t";
            if (myWBBFile.getMyActualMass() > 1) myToWrite += Math.Round(F3B / myWBBFile.getMyActualMass() * 100.0, 2);
            else myToWrite += "n.w.";
            // A's relative block follows the same two-curve rule as in the Abs. row.
            if (myWBBFile.getAreEqual() == false)
            {
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round((double)T1A / (double)extractedCurveA.Length * 100.0, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round((double)T2A / (double)extractedCurveA.Length * 100.0, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                myToWrite += Math.Round((double)T3A / (double)extractedCurveA.Length * 100.0, 2);
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                if (myWBBFile.getMyActualMass() > 1) myToWrite += Math.Round(F1A / myWBBFile.getMyActualMass() * 100.0, 2);
                else myToWrite += "n.w.";
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                if (myWBBFile.getMyActualMass() > 1) myToWrite += Math.Round(F2A / myWBBFile.getMyActualMass() * 100.0, 2);
                else myToWrite += "n.w.";
                if (isCSVWanted) myToWrite += ";";
                else myToWrite += "\t";
                if (myWBBFile.getMyActualMass() > 1) myToWrite += Math.Round(F3A / myWBBFile.getMyActualMass() * 100.0, 2);
                else myToWrite += "n.w.";
            }
            if (!isCommaWanted)
            {
                myToWrite = myToWrite.Replace(",", ".");
            }
            sw.WriteLine(myToWrite);

            // Closing flushes the buffered text to disk.
            sw.Close();
        }

        /// <summary>
        /// Same as the single-file export, but one dialog covers every file, and each file gets its
        /// own _G.txt or _G.csv in the chosen folder. An exception stops the loop and shows the
        /// warning; files already written stay on disk.
        /// </summary>
        private void exportGaitValuesForAllFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExportGait eg = new ExportGait();
                eg.setMyPath(myDir);
                if (eg.ShowDialog() == DialogResult.OK)
                {
                    string myPath = eg.getMyPath();

                    if (myPath.Length > 0)
                    {
                        int myLength = activeFiles.Count;

                        for (int n = 0; n < myLength; n++)
                        {
                            string myFilePath;
                            string myAdder = "G";
                            myFilePath = activeFiles.ElementAt(n).getMyFilename();
                            // Named exactly as in the single-file export. Two recordings with the
                            // same base name write to the same output file.
                            if (!eg.getIsCSVWanted()) myFilePath = myPath + "\\" + Path.GetFileNameWithoutExtension(myFilePath) + "_" + myAdder + ".txt"; else myFilePath = myPath + "\\" + Path.GetFileNameWithoutExtension(myFilePath) + "_" + myAdder + ".csv";
                            writeTXTFile(myFilePath, activeFiles.ElementAt(n), eg.getIsCommaWanted(), eg.getIsCSVWanted());
                        }
                    }
                }

                eg.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show("Something wrent wrong while exporting data to disk", "Warning");
            }
        }
    }
}
