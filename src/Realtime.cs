/*
 * Shows the centre of pressure of one or two balance boards live, and records it for export. A
 * caller passes eight corner loads per sample to paint. paint picks one of three paths from mode
 * flags that the menu handlers set: a COP-mode recording path, a direct path for the COP, painting
 * and balance views, and a buffered advanced path that also draws a force-weighted combined point.
 * While a measurement runs, each loaded sample adds one value to each of six parallel lists. The
 * stop handlers pass every column through MovAverageFilter.filterData and write one row per sample
 * to the file chosen in the save dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using WiimoteLib;
using System.Media;
using System.IO;

namespace GalriVo
{
    public partial class Realtime : Form
    {
        /// <summary>
        /// Drawing surface used only by the direct paint path. The advanced and recording paths
        /// draw through their own off-screen buffers instead.
        /// </summary>
        Graphics grt;
        /// <summary>
        /// kxA to kyB are ratios of corner-pair sums on the direct path. wA and wB are each board's
        /// summed raw load. wAold and wBold hold the previous sample's sums for the clear-on-jump
        /// test.
        /// </summary>
        double kxA, kyA, kxB, kyB, wA, wB, wAold, wBold;
        /// <summary>
        /// facX and facY are the direct path's pixels per unit, derived from the window size. xA to
        /// yB are the top-left corners of the markers drawn there.
        /// </summary>
        float facX, facY, xA, yA, xB, yB;
        /// <summary>
        /// Bar heights for balance mode, in the raw units the caller passes.
        /// </summary>
        double lA, rA, lB, rB;
        /// <summary>
        /// Mode flags written by the menu handlers and read by paint. isPainting keeps earlier
        /// markers on screen, and isAdvanced selects the buffered two-board path.
        /// </summary>
        bool isPainting, isBalanceMode = false, showCoord = false, isAdvanced = false;
        /// <summary>
        /// Marker diameter in pixels on the direct and recording paths: 30 in COP mode, 5 in
        /// painting mode.
        /// </summary>
        int ellipSize;
        /// <summary>
        /// When set, balance mode prints each bar's share as a percentage under it.
        /// </summary>
        bool showPerc;
        /// <summary>
        /// aCop and bCop hold each board's centre of pressure, and gCop the combined point.
        /// xOffset, yOffset and zoomFactor are in pixels and are set only when advanced mode is
        /// chosen. forceA and forceB are summed corner loads.
        /// </summary>
        double aCopX, aCopY, bCopX, bCopY, gCopX, gCopY, xOffset, yOffset, zoomFactor, forceA, forceB;
        /// <summary>
        /// Six parallel sample lists. Every recording branch appends to all six together, so they
        /// keep equal length; the exporters rely on this when they index them up to lforceA.Count.
        /// </summary>
        List<double> laCopX, laCopY, lbCopX, lbCopY, lforceA, lforceB;
        float[] dashValues = new float[] { 2, 2 };
        /// <summary>
        /// isRecording gates storing on the advanced path. isCSVWanted and isCommaWanted pick the
        /// export's extension, separator and decimal mark, and are read only when a measurement is
        /// stopped.
        /// </summary>
        bool isRecording = false, isCSVWanted = false, isCommaWanted = false;
        /// <summary>
        /// Set when a COP-mode measurement starts. The mode handlers leave it untouched, so while
        /// it is set paint takes its recording path whatever mode is checked.
        /// </summary>
        bool isSimpleRecording = false;


        /// <summary>
        /// Builds the menu, derives the direct path's scale factors from the window size and
        /// creates the six empty sample lists.
        /// </summary>
        public Realtime()
        {
            try
            {
                InitializeComponent();
                // Example: a width of 860 px gives facX = 20, so the ±21·facX swing used by paint
                // reaches 420 px either side of centre, almost the full width. 43 and 24 are twice
                // the 21.5 and 12 half-ranges.
                facX = (float)Math.Floor(Width / 43.0);
                facY = (float)Math.Floor(Height / 24.0);
                isPainting = false;
                ellipSize = 30;
                wA = 0;
                wB = 0;
                wAold = 0;
                wBold = 0;
                lforceA = new List<double>();
                lforceB = new List<double>();
                laCopX = new List<double>();
                laCopY = new List<double>();
                lbCopX = new List<double>();
                lbCopY = new List<double>();
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong when initializing the Realtime COP module", "Warning");
            }
        }

        private void Realtime_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Maps a raw reading onto a two-segment linear scale through three calibration points: min
        /// maps to 0, mid to 68 and max to 136. Readings outside min..max are not clamped; they
        /// extrapolate along the nearer segment. Example: min 0, mid 100, max 300 and sensor 200
        /// give 68·(100/200)+68 = 102.
        /// </summary>
        internal static double GetBalanceBoardSensorValue(double sensor, double min, double mid, double max)
        {
            // Equal calibration points would divide by zero, so the result is 0 in that case.
            if (max == mid || mid == min)
                return 0;
            else if (sensor < mid)
                return 68 * ((sensor - min) / (mid - min));
            else
                return 68 * ((sensor - mid) / (max - mid)) + 68;
        }

        /// <summary>
        /// Takes one sample's corner loads for boards A and B. The parameter order is ZA0, ZA2,
        /// ZA1, ZA3, and likewise for B, so callers must pass corner 2 before corner 1. The first
        /// path that applies runs: the recording path if a COP-mode measurement is running,
        /// otherwise the direct path unless advanced mode is on.
        /// </summary>
        public void paint(double ZA0, double ZA2, double ZA1, double ZA3, double ZB0, double ZB2, double ZB1, double ZB3)
        {
            // This is tested before isAdvanced, so a running COP-mode measurement overrides any
            // mode picked after it started.
            if (isSimpleRecording == true)
            {
                try
                {
                    // Each input is multiplied by 9.81 and divided by 4 before any sum; an input
                    // of 8, for example, becomes 19.62.
                    ZA0 = ZA0 * 9.81 / (4); //Values are now in N per corner
                    ZA1 = ZA1 * 9.81 / (4); //Values are now in N per corner
                    ZA2 = ZA2 * 9.81 / (4); //Values are now in N per corner
                    ZA3 = ZA3 * 9.81 / (4); //Values are now in N per corner
                    ZB0 = ZB0 * 9.81 / (4); //Values are now in N per corner
                    ZB1 = ZB1 * 9.81 / (4); //Values are now in N per corner
                    ZB2 = ZB2 * 9.81 / (4); //Values are now in N per corner
                    ZB3 = ZB3 * 9.81 / (4); //Values are now in N per corner

                    //Calculate the aCopX and aCopY coordinates using the Plate-Dimensions from the Nintendo Wii-Board
                    //Calculate bCopX and bCopY coordinates
                    //

                    forceA = ZA0 + ZA1 + ZA2 + ZA3;
                    // Both sums are formed before any load check, so an unloaded board can give a
                    // zero sum here.
                    forceB = ZB0 + ZB1 + ZB2 + ZB3;

                    // With non-negative corners, x lies in −12..12 and y in −21.5..21.5. Example:
                    // corners 0 to 3 at 10, 10, 10 and 30 give forceA = 60, aCopX = 12·20/60 = 4
                    // and aCopY = −21.5·20/60 ≈ −7.17. A zero sum makes this double division yield
                    // NaN or infinity rather than throw, and such values are stored or drawn only
                    // after the load check below.
                    aCopX = 12 * ((ZA3 + ZA1) - (ZA2 + ZA0)) / (forceA);
                    aCopY = -21.5 * ((ZA3 + ZA2) - (ZA1 + ZA0)) / (forceA);

                    // Board B uses the same formula and is computed even without load. The
                    // branches below store zeros instead whenever B fails the check.
                    bCopX = 12 * ((ZB3 + ZB1) - (ZB2 + ZB0)) / (forceB); // Plate B
                    bCopY = -21.5 * ((ZB3 + ZB2) - (ZB1 + ZB0)) / (forceB); // Plate B



                    BufferedGraphicsContext currentContext;
                    BufferedGraphics myBuffer;
                    // Gets a reference to the current BufferedGraphicsContext
                    currentContext = BufferedGraphicsManager.Current;
                    // Creates a BufferedGraphics instance associated with this form, and with
                    // dimensions the same size as the drawing surface of this form.
                    Graphics window = CreateGraphics();
                    // An off-screen buffer the size of the client area, cleared to white, so each
                    // sample redraws the whole picture and earlier markers vanish.
                    myBuffer = currentContext.Allocate(window, DisplayRectangle);
                    myBuffer.Graphics.Clear(Color.White);

                    // A board counts only when every corner exceeds 1.5. A corner at exactly 1.5
                    // matches none of the three loaded cases, so such a sample falls to the final
                    // branch.
                    if (ZA0 > 1.5 && ZA1 > 1.5 && ZA2 > 1.5 && ZA3 > 1.5 && ZB0 > 1.5 && ZB1 > 1.5 && ZB2 > 1.5 && ZB3 > 1.5)

                    {

                        // Both boards loaded: one value goes to each of the six lists.
                        lforceA.Add(forceA);
                        lforceB.Add(forceB);
                        laCopX.Add(aCopX);
                        laCopY.Add(aCopY);
                        lbCopX.Add(bCopX);
                        lbCopY.Add(bCopY);

                        // Plate axes are swapped on screen: plate Y runs horizontally, negated,
                        // and plate X runs downward, at 30 px per unit from the window centre.
                        // Example: aCopY = −7.17 puts the marker about 215 px right of centre.
                        // Subtracting ellipSize lifts the marker by its own height.
                        myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Blue), (float)(Size.Width / 2.0) - (float)bCopY * 30, (float)(Size.Height / 2.0) + (float)bCopX * 30 - ellipSize, ellipSize, ellipSize);
                        myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Red), (float)(Size.Width / 2.0) - (float)aCopY * 30, (float)(Size.Height / 2.0) + (float)aCopX * 30 - ellipSize, ellipSize, ellipSize);

                        // Render() copies the buffer to the surface it was allocated for, and
                        // Render(window) copies it to the given surface; both are this form.
                        myBuffer.Render();
                        myBuffer.Render(window);
                        myBuffer.Dispose();
                    }
                    else if (ZA0 > 1.5 && ZA1 > 1.5 && ZA2 > 1.5 && ZA3 > 1.5 && (ZB0 < 1.5 || ZB1 < 1.5 || ZB2 < 1.5 || ZB3 < 1.5))
                    {
                        // Only A loaded: B's force and coordinates are stored as zeros to keep the
                        // six lists aligned.
                        lforceA.Add(forceA);
                        lforceB.Add(0);
                        laCopX.Add(aCopX);
                        laCopY.Add(aCopY);
                        lbCopX.Add(0);
                        lbCopY.Add(0);

                        myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Red), (float)(Size.Width / 2.0) - (float)aCopY * 30, (float)(Size.Height / 2.0) + (float)aCopX * 30 - ellipSize, ellipSize, ellipSize);

                        myBuffer.Render();
                        myBuffer.Render(window);
                        myBuffer.Dispose();

                    }
                    else if ((ZA0 < 1.5 || ZA1 < 1.5 || ZA2 < 1.5 || ZA3 < 1.5) && ZB0 > 1.5 && ZB1 > 1.5 && ZB2 > 1.5 && ZB3 > 1.5)
                    {
                        // Only B loaded: A's force and coordinates are stored as zeros.
                        lforceA.Add(0);
                        lforceB.Add(forceB);
                        laCopX.Add(0);
                        laCopY.Add(0);
                        lbCopX.Add(bCopX);
                        lbCopY.Add(bCopY);

                        myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Blue), (float)(Size.Width / 2.0) - (float)bCopY * 30, (float)(Size.Height / 2.0) + (float)bCopX * 30 - ellipSize, ellipSize, ellipSize);

                        myBuffer.Render();
                        myBuffer.Render(window);
                        myBuffer.Dispose();

                    }

                    else
                    {

                        // Neither board is fully loaded, so nothing is recorded and a blank frame
                        // is shown.
                        myBuffer.Graphics.Clear(Color.White);
                        myBuffer.Render();
                        myBuffer.Render(window);
                        myBuffer.Dispose();
                    }
                    // Each buffer is disposed inside its branch; the window surface is released
                    // here once.
                    window.Dispose();

                }
                catch (Exception)
                {
                     // The message appears for each sample that fails, and that sample is dropped.
                     MessageBox.Show("Something went wrong when plotting the COP coordinates on the screen while recording", "Warning");
                }
            }
            else
            {
                // Direct path for the COP, painting and balance views. It works on the raw inputs,
                // not converted ones, and uses a threshold of 1 per corner.
                if (isAdvanced == false)
                {
                    try
                    {
                        // kxA compares corners 0+1 with 2+3, and kyA compares 0+2 with 1+3. The
                        // denominators exceed 2 whenever the load check below passes, and only
                        // then are the ratios used.
                        kxA = (ZA0 + ZA1) / (ZA2 + ZA3);
                        kyA = (ZA0 + ZA2) / (ZA1 + ZA3);

                        kxB = (ZB0 + ZB1) / (ZB2 + ZB3);
                        kyB = (ZB0 + ZB2) / (ZB1 + ZB3);

                        // A new Graphics is taken from the window handle on each call, and the
                        // previous one released. It is kept in grt so the menu handlers can clear
                        // the window. grt stays null until this path has run once.
                        if (grt != null) grt.Dispose();
                        grt = Graphics.FromHwnd(Handle);

                        // In painting mode the window is not cleared, so markers pile up into a
                        // trace.
                        if (!isPainting)
                            grt.Clear(Color.White);

                        // Board A counts when all four of its corners exceed 1.
                        if (ZA0 > 1 && ZA1 > 1 && ZA2 > 1 && ZA3 > 1)
                        {
                            if (isBalanceMode == false)
                            {
                                // (k−1)/(k+1) equals (front−back)/(front+back), a value in −1..1,
                                // which is scaled by 21·facX, negated and centred. Example: corner
                                // sums 30 and 10 give kxA = 3 and a ratio of 0.5. With facX = 20
                                // and width 860, xA = −0.5·420 + 430 = 220. Size.Width / 2 is
                                // integer division.
                                xA = (float)((kxA - 1) / (kxA + 1)) * -1 * 7 * 3 * facX + Size.Width / 2;
                                // The same mapping for the other axis, with a swing of 12·facY.
                                yA = (float)((kyA - 1) / (kyA + 1)) * -1 * 4 * 3 * facY + Size.Height / 2;
                                if (showCoord == true)
                                {
                                    // One-pixel gray axes through the window centre.
                                    grt.FillRectangle(new SolidBrush(Color.Gray), 0, Size.Height / 2, Size.Width, 1);
                                    grt.FillRectangle(new SolidBrush(Color.Gray), Size.Width / 2, 0, 1, Size.Height);
                                }

                                // The marker's top-left corner, not its centre, is placed at the
                                // computed point.
                                grt.FillEllipse(new SolidBrush(Color.Red), xA, yA, ellipSize, ellipSize);
                            }
                            else
                            {
                                // The bars are drawn from this sample's sums. Board B counts only
                                // when its corners 0 and 2 differ from A's.
                                wA = ZA0 + ZA1 + ZA2 + ZA3;
                                if (ZB0 > 1 && ZB1 > 1 && ZB2 > 1 && ZB3 > 1 && (ZA0 != ZB0 && ZA2 != ZB2))
                                {
                                    wB = ZB0 + ZB1 + ZB2 + ZB3;
                                    lA = wA;
                                    rA = wB;

                                    // The red bar stands on a baseline 200 px below centre, right
                                    // of centre, and is as tall as board A's raw sum. The blue bar
                                    // for B stands left of centre, so wA = 60 draws a 60 px red
                                    // bar.
                                    grt.FillRectangle(new SolidBrush(Color.Red), Size.Width / 2 + 50, (float)(Size.Height / 2 + 200 - lA), 150, (float)lA);
                                    // Shares use both boards' sums; for example, wA = 60 and wB =
                                    // 40 print 60 and 40.
                                    if (showPerc == true)
                                        grt.DrawString((Math.Round(wA / (wA + wB) * 100, 1)) + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), Size.Width / 2 + 100, Size.Height / 2 + 220);

                                    grt.FillRectangle(new SolidBrush(Color.Blue), Size.Width / 2 - 200, (float)(Size.Height / 2 + 200 - rA), 150, (float)rA);
                                    if (showPerc == true)
                                        grt.DrawString((Math.Round(wB / (wA + wB) * 100, 1)) + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), Size.Width / 2 - 150, Size.Height / 2 + 220);
                                }
                                else
                                {
                                    // This equals ZA0 + ZA1, so the two shares lA / wA and rA / wA
                                    // add up to 100 %. For example, wA = 60 with ZA2 + ZA3 = 20
                                    // gives lA = 40.
                                    lA = wA - (ZA2 + ZA3);
                                    rA = wA - (ZA0 + ZA1);

                                    // With one board, the light blue bar on the left shows corners
                                    // 0 and 1, and the pink bar on the right shows corners 2 and
                                    // 3.
                                    grt.FillRectangle(new SolidBrush(Color.LightBlue), Size.Width / 2 - 200, (float)(Size.Height / 2 + 200 - lA), 150, (float)lA);
                                    if (showPerc == true)
                                        grt.DrawString((Math.Round(lA / wA * 100, 1)) + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), Size.Width / 2 - 150, Size.Height / 2 + 220);


                                    grt.FillRectangle(new SolidBrush(Color.LightPink), Size.Width / 2 + 50, (float)(Size.Height / 2 + 200 - rA), 150, (float)rA);
                                    if (showPerc == true)
                                        grt.DrawString((Math.Round(rA / wA * 100, 1)) + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), Size.Width / 2 + 100, Size.Height / 2 + 220);
                                }
                            }


                            // wA is refreshed in every view, not only balance mode, because the
                            // clear test below reads it.
                            wA = ZA0 + ZA1 + ZA2 + ZA3;
                        }

                        // B is checked independently of A, so in the COP and painting views both
                        // markers can appear in one sample.
                        if (ZB0 > 1 && ZB1 > 1 && ZB2 > 1 && ZB3 > 1 && (ZA0 != ZB0 && ZA2 != ZB2))
                        {
                            if (isBalanceMode == false)
                            {
                                xB = (float)((kxB - 1) / (kxB + 1)) * -1 * 7 * 3 * facX + Size.Width / 2;
                                yB = (float)((kyB - 1) / (kyB + 1)) * -1 * 4 * 3 * facY + Size.Height / 2;

                                // The axes are drawn here only when board A's block has not
                                // already drawn them.
                                if (showCoord == true && !(ZA0 > 1 && ZA1 > 1 && ZA2 > 1 && ZA3 > 1))
                                {
                                    grt.FillRectangle(new SolidBrush(Color.Gray), 0, Size.Height / 2, Size.Width, 1);
                                    grt.FillRectangle(new SolidBrush(Color.Gray), Size.Width / 2, 0, 1, Size.Height);
                                }

                                grt.FillEllipse(new SolidBrush(Color.Blue), xB, yB, ellipSize, ellipSize);
                            }

                            // When B does not count, wB keeps its previous value.
                            wB = ZB0 + ZB1 + ZB2 + ZB3;
                        }

                        // A sum that grows by more than half since the previous sample clears the
                        // window, which also wipes this sample's markers and any painting trace.
                        // Example: wAold = 40 and wA = 61 exceed 60 and clear. A board that drops
                        // out keeps its old sum, so it cannot trigger this. Both old sums start at
                        // 0, so the first positive load clears.
                        if (wA > wAold * 1.5 || wB > wBold * 1.5)
                        {
                            grt.Clear(Color.White);
                        }

                        // Kept for the next sample's comparison.
                        wAold = wA;
                        wBold = wB;

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Something went wrong when plotting the coordinates on the screen", "Warning");
                    }

                }
                else
                {
                    // Advanced path: both boards, their outlines, force bars and the combined
                    // point, drawn into one buffered frame in pixels scaled by zoomFactor.
                    try
                    {
                        ZA0 = ZA0 * 9.81 / (4); //Values are now in N per corner
                        ZA1 = ZA1 * 9.81 / (4); //Values are now in N per corner
                        ZA2 = ZA2 * 9.81 / (4); //Values are now in N per corner
                        ZA3 = ZA3 * 9.81 / (4); //Values are now in N per corner
                        ZB0 = ZB0 * 9.81 / (4); //Values are now in N per corner
                        ZB1 = ZB1 * 9.81 / (4); //Values are now in N per corner
                        ZB2 = ZB2 * 9.81 / (4); //Values are now in N per corner
                        ZB3 = ZB3 * 9.81 / (4); //Values are now in N per corner

                        //Calculate the aCopX and aCopY coordinates using the Plate-Dimensions from the Nintendo Wii-Board
                        //Calculate bCopX and bCopY coordinates
                        //

                        forceA = ZA0 + ZA1 + ZA2 + ZA3;
                        forceB = ZB0 + ZB1 + ZB2 + ZB3;

                        // The same corner formula as the recording path, times zoomFactor; with
                        // zoom 7 the x range becomes ±84 px and the y range ±150.5 px.
                        aCopX = (float)zoomFactor * 12 * ((ZA3 + ZA1) - (ZA2 + ZA0)) / (forceA);
                        aCopY = (float)zoomFactor * -21.5 * ((ZA3 + ZA2) - (ZA1 + ZA0)) / (forceA);

                        bCopX = (float)zoomFactor * 12 * ((ZB3 + ZB1) - (ZB2 + ZB0)) / (forceB); // Plate B
                        bCopY = (float)zoomFactor * -21.5 * ((ZB3 + ZB2) - (ZB1 + ZB0)) / (forceB); // Plate B

                        //g = b + (a-b)*Fa/Fb
                        gCopX = bCopX + (aCopX - bCopX + xOffset) / 2 * (1 - (forceB - forceA) / (forceB + forceA));
                        // This line and the X line reduce to b + (a − b + offset)·Fa/(Fa + Fb), a
                        // force-weighted mean in B's frame, with A shifted by the offset. Fa = Fb
                        // gives the midpoint, and Fa = 300 with Fb = 100 gives weight 0.75 toward
                        // A. Zero total force gives NaN, but the point is drawn only when both
                        // boards are loaded.
                        gCopY = bCopY + (aCopY - bCopY + yOffset) / 2 * (1 - (forceB - forceA) / (forceB + forceA));

                        //Create and Initialize Buffered Graphics
                        BufferedGraphicsContext currentContext;
                        BufferedGraphics myBuffer;
                        // Gets a reference to the current BufferedGraphicsContext
                        currentContext = BufferedGraphicsManager.Current;
                        // Creates a BufferedGraphics instance associated with this form, and with
                        // dimensions the same size as the drawing surface of this form.
                        Graphics window = CreateGraphics();
                        myBuffer = currentContext.Allocate(window, DisplayRectangle);
                        myBuffer.Graphics.Clear(Color.White);

                        // Both boards loaded: force bars, two outlines, axes and three markers.
                        if (ZA0 > 1.5 && ZA1 > 1.5 && ZA2 > 1.5 && ZA3 > 1.5 && ZB0 > 1.5 && ZB1 > 1.5 && ZB2 > 1.5 && ZB3 > 1.5)

                        {
                            // Values are stored only while an advanced measurement runs. Dividing
                            // by zoomFactor undoes the zoom, so stored coordinates use the same
                            // plate units as the recording path.
                            if (isRecording == true)
                            {
                                lforceA.Add(forceA);
                                lforceB.Add(forceB);
                                laCopX.Add(aCopX / zoomFactor);
                                laCopY.Add(aCopY / zoomFactor);
                                lbCopX.Add(bCopX / zoomFactor);
                                lbCopY.Add(bCopY / zoomFactor);
                            }

                            // The red bar grows right from centre and the blue bar grows left, at
                            // 1 px per 4 units of force; a force of 400 gives 100 px. Each
                            // percentage is that board's share of the summed force.
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Red), (float)(Size.Width / 2), 3, (float)forceA / 4, 30);
                            myBuffer.Graphics.DrawString(Math.Round(forceA / (forceA + forceB) * 100, 1) + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), (float)(Size.Width / 2 + 50), 40);

                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Blue), (float)(Size.Width / 2 - (float)forceB / 4), 3, (float)forceB / 4, 30);
                            myBuffer.Graphics.DrawString(Math.Round(forceB / (forceA + forceB) * 100, 1) + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), (float)(Size.Width / 2 - 90), 40);

                            //Draw Border and Coordinate System
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.LightGray), (float)(Size.Width / 2.0) - (float)xOffset / 2 - 12 * (float)zoomFactor, (float)(Size.Height / 2.0) - (float)yOffset / 2 - 21.5f * (float)zoomFactor, 24 * (float)zoomFactor, 43 * (float)zoomFactor);
                            // This box and the one above are 24 × 43 zoom units, centred on each
                            // board's origin. B's origin lies half the offset left of and above
                            // the window centre, and A's lies half the offset right and below. At
                            // zoom 7 each box is 168 × 301 px.
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.LightGray), (float)(Size.Width / 2.0) + (float)xOffset / 2 - 12 * (float)zoomFactor, (float)(Size.Height / 2.0) + (float)yOffset / 2 - 21.5f * (float)zoomFactor, 24 * (float)zoomFactor, 43 * (float)zoomFactor);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Gray), (float)Size.Width / (float)2.0, 1, 1f, Size.Height);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Gray), 1, (float)(Size.Height / 2.0), Size.Width, 1f);
                            // The markers are 9 px circles centred on their points. Unlike the
                            // recording path, plate X maps to screen X here. Each marker is
                            // measured from its own board's origin.
                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Red), (float)(Size.Width / 2.0) + (float)xOffset / 2 + (float)aCopX - 4, (float)(Size.Height / 2.0) + (float)yOffset / 2 + (float)aCopY - 4, 9, 9);

                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Blue), (float)(Size.Width / 2.0) - (float)xOffset / 2 + (float)bCopX - 4, (float)(Size.Height / 2.0) - (float)yOffset / 2 + (float)bCopY - 4, 9, 9);

                            // The combined point is measured from B's origin, matching how gCop
                            // was computed.
                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Green), (float)(Size.Width / 2.0) - (float)xOffset / 2 + (float)gCopX - 4, (float)(Size.Height / 2.0) - (float)yOffset / 2 + (float)gCopY - 4, 9, 9);

                            myBuffer.Render();
                            myBuffer.Render(window);
                            myBuffer.Dispose();
                        }

                        else if (ZA0 > 1.5 && ZA1 > 1.5 && ZA2 > 1.5 && ZA3 > 1.5 && (ZB0 < 1.5 || ZB1 < 1.5 || ZB2 < 1.5 || ZB3 < 1.5))
                        {
                            // Only A loaded: B is stored as zeros.
                            if (isRecording == true)
                            {
                                lforceA.Add(forceA);
                                lforceB.Add(0);
                                laCopX.Add(aCopX / zoomFactor);
                                laCopY.Add(aCopY / zoomFactor);
                                lbCopX.Add(0);
                                lbCopY.Add(0);
                            }

                            //Draw Border and Coordinate System
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Red), (float)(Size.Width / 2), 3, (float)forceA / 4, 30);
                            // With one board loaded, the shares are fixed at 100 and 0.
                            myBuffer.Graphics.DrawString(100 + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), (float)(Size.Width / 2 + 50), 40);

                            myBuffer.Graphics.DrawString(0 + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), (float)(Size.Width / 2 - 90), 40);

                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.LightGray), (float)(Size.Width / 2.0) - (float)xOffset / 2 - 12 * (float)zoomFactor, (float)(Size.Height / 2.0) - (float)yOffset / 2 - 21.5f * (float)zoomFactor, 24 * (float)zoomFactor, 43 * (float)zoomFactor);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.LightGray), (float)(Size.Width / 2.0) + (float)xOffset / 2 - 12 * (float)zoomFactor, (float)(Size.Height / 2.0) + (float)yOffset / 2 - 21.5f * (float)zoomFactor, 24 * (float)zoomFactor, 43 * (float)zoomFactor);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Gray), (float)Size.Width / (float)2.0, 1, 1f, Size.Height);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Gray), 1, (float)(Size.Height / 2.0), Size.Width, 1f);
                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Red), (float)(Size.Width / 2.0) + (float)xOffset / 2 + (float)aCopX - 4, (float)(Size.Height / 2.0) + (float)yOffset / 2 + (float)aCopY - 4, 9, 9);
                            // The combined point equals A's centre here, so a smaller green dot is
                            // drawn inside the red one.
                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Green), (float)(Size.Width / 2.0) + (float)xOffset / 2 + (float)aCopX - 3, (float)(Size.Height / 2.0) + (float)yOffset / 2 + (float)aCopY - 3, 7, 7);

                            myBuffer.Render();
                            myBuffer.Render(window);
                            myBuffer.Dispose();

                        }
                        else if ((ZA0 < 1.5 || ZA1 < 1.5 || ZA2 < 1.5 || ZA3 < 1.5) && ZB0 > 1.5 && ZB1 > 1.5 && ZB2 > 1.5 && ZB3 > 1.5)
                        {
                            // Only B loaded: A is stored as zeros.
                            if (isRecording == true)
                            {
                                lforceA.Add(0);
                                lforceB.Add(forceB);
                                laCopX.Add(0);
                                laCopY.Add(0);
                                lbCopX.Add(bCopX / zoomFactor);
                                lbCopY.Add(bCopY / zoomFactor);
                            }

                            //Draw Border and Coordinate System
                            myBuffer.Graphics.DrawString(0 + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), (float)(Size.Width / 2 + 50), 40);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Blue), (float)(Size.Width / 2 - (float)forceB / 4), 3, (float)forceB / 4, 30);

                            myBuffer.Graphics.DrawString(100 + "", new Font("Microsoft Sans Serif", 16, FontStyle.Regular), new SolidBrush(Color.Black), (float)(Size.Width / 2 - 90), 40);

                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.LightGray), (float)(Size.Width / 2.0) - (float)xOffset / 2 - 12 * (float)zoomFactor, (float)(Size.Height / 2.0) - (float)yOffset / 2 - 21.5f * (float)zoomFactor, 24 * (float)zoomFactor, 43 * (float)zoomFactor);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.LightGray), (float)(Size.Width / 2.0) + (float)xOffset / 2 - 12 * (float)zoomFactor, (float)(Size.Height / 2.0) + (float)yOffset / 2 - 21.5f * (float)zoomFactor, 24 * (float)zoomFactor, 43 * (float)zoomFactor);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Gray), (float)Size.Width / (float)2.0, 1, 1f, Size.Height);
                            myBuffer.Graphics.FillRectangle(new SolidBrush(Color.Gray), 1, (float)(Size.Height / 2.0), Size.Width, 1f);

                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Blue), (float)(Size.Width / 2.0) - (float)xOffset / 2 + (float)bCopX - 4, (float)(Size.Height / 2.0) - (float)yOffset / 2 + (float)bCopY - 4, 9, 9);
                            // The combined point equals B's centre, so the green dot sits inside
                            // the blue one.
                            myBuffer.Graphics.FillEllipse(new SolidBrush(Color.Green), (float)(Size.Width / 2.0) - (float)xOffset / 2 + (float)bCopX - 3, (float)(Size.Height / 2.0) - (float)yOffset / 2 + (float)bCopY - 3, 7, 7);

                            myBuffer.Render();
                            myBuffer.Render(window);
                            myBuffer.Dispose();

                        }

                        else
                        {

                            // No board is fully loaded: blank frame, nothing recorded.
                            myBuffer.Graphics.Clear(Color.White);
                            myBuffer.Render();
                            myBuffer.Render(window);
                            myBuffer.Dispose();
                        }
                        window.Dispose();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Something went wrong when plotting the advanced COP coordinates on the screen", "Warning");
                    }
                }

            }


        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void Realtime_Load(object sender, EventArgs e)
        {
        }

        private void Realtime_Resize(object sender, EventArgs e)
        {
            try
            {
                // The factors follow the new window size for later samples; markers already drawn
                // are not rescaled.
                facX = (float)Math.Floor(Width / 43.0);
                facY = (float)Math.Floor(Height / 24.0);

            }

            catch (Exception)
            {
                MessageBox.Show("Something went wrong when resizing the window", "Warning");
            }
        }

        /// <summary>
        /// Painting view with 5 px markers that are never cleared by the direct path. Clearing
        /// isRecording ends any advanced measurement without saving it.
        /// </summary>
        private void paintingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isRecording = false;
            isAdvanced = false;
            isPainting = true;
            isBalanceMode = false;
            paintingToolStripMenuItem.Checked = true;
            onlyCOPToolStripMenuItem.Checked = false;
            balanceToolStripMenuItem.Checked = false;
            cOPAdvancedToolStripMenuItem.Checked = false;
            ellipSize = 5;
        }

        /// <summary>
        /// Plain COP view: one 30 px marker per loaded board, with the window cleared for each
        /// sample.
        /// </summary>
        private void onlyCOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isRecording = false;
            isAdvanced = false;
            isPainting = false;
            isBalanceMode = false;
            paintingToolStripMenuItem.Checked = false;
            onlyCOPToolStripMenuItem.Checked = true;
            balanceToolStripMenuItem.Checked = false;
            cOPAdvancedToolStripMenuItem.Checked = false;

            ellipSize = 30;
        }

        private void traceToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wipes the direct path's surface; does nothing before that path has run once.
        /// </summary>
        private void newScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grt != null)
                grt.Clear(Color.White);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Balance view: earlier markers are wiped first, and from then on the direct path draws
        /// bars instead of markers.
        /// </summary>
        private void balanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isRecording = false;
            isAdvanced = false;
            if (grt != null)
                grt.Clear(Color.White);
            isPainting = false;
            paintingToolStripMenuItem.Checked = false;
            onlyCOPToolStripMenuItem.Checked = false;
            balanceToolStripMenuItem.Checked = true;
            cOPAdvancedToolStripMenuItem.Checked = false;

            ellipSize = 1;

            isBalanceMode = true;
        }

        private void showPercentageToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void showCoordinateSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cOPAdvancedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Text in the zoom or offset boxes that is no number leaves the mode as it was.
            double number;
            if (!Double.TryParse(toolStripTextBox3.Text, out number) || !Double.TryParse(toolStripTextBox1.Text, out number) || !Double.TryParse(toolStripTextBox2.Text, out number))
            {
                MessageBox.Show("Zoom factor and offsets must be numbers.", "Warning");
                return;
            }

            // isPainting and isBalanceMode are left as they were, but the advanced path reads
            // neither.
            isAdvanced = true;
            paintingToolStripMenuItem.Checked = false;
            onlyCOPToolStripMenuItem.Checked = false;
            balanceToolStripMenuItem.Checked = false;
            cOPAdvancedToolStripMenuItem.Checked = true;

            // Pixels per plate unit on the advanced path.
            zoomFactor = Double.Parse(toolStripTextBox3.Text);
            // The entered millimetres are divided by 10 to give centimetres, then scaled to
            // pixels. For example, 500 mm at zoom 7 gives 350 px. The offsets are read only here,
            // so edits to the boxes take effect when this item is clicked again. Double.Parse
            // follows the current culture, as the check above does.
            xOffset = Double.Parse(toolStripTextBox1.Text) / 10.0 * (float)zoomFactor;
            yOffset = Double.Parse(toolStripTextBox2.Text) / 10.0 * (float)zoomFactor;
        }

        private void cOPAdvancedToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }
        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripTextBox2_Click(object sender, EventArgs e)
        {

        }
        private void toolStripTextBox3_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Toggles only outside advanced mode; the advanced path always draws its axes and ignores
        /// this flag.
        /// </summary>
        private void showCoordinateSystemToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (isAdvanced == false)
            {
                if (showCoord == false)
                {
                    showCoord = true;
                    showCoordinateSystemToolStripMenuItem1.Checked = true;
                }
                else
                {
                    showCoord = false;
                    showCoordinateSystemToolStripMenuItem1.Checked = false;
                }
            }
        }

        /// <summary>
        /// Toggles only outside advanced mode; the advanced path always prints its shares.
        /// </summary>
        private void showPercentageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (isAdvanced == false)
            {
                if (showPerc == false)
                {
                    showPerc = true;
                    showPercentageToolStripMenuItem1.Checked = true;
                }
                else
                {
                    showPerc = false;
                    showPercentageToolStripMenuItem1.Checked = false;
                }
            }
        }

        private void newMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void stopMeasurementCOPAdvancedModeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void newMeasurementToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works only in advanced mode. It replaces all six lists, discarding earlier samples, then
        /// sets isRecording so paint starts appending.
        /// </summary>
        private void newMeasurementCOPAdvanced2BoardsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isAdvanced == true)
            {
                if (grt != null)
                    grt.Clear(Color.White);
                lforceA = new List<double>();
                lforceB = new List<double>();
                laCopX = new List<double>();
                laCopY = new List<double>();
                lbCopX = new List<double>();
                lbCopY = new List<double>();
                isRecording = true;
            }
            else
            {
                MessageBox.Show("Not in Advanced COP mode.", "Warning");
            }
        }

        private void stopMeasurementCOPAdvancedModeWith2BoardsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only while an advanced measurement is running.
            if (isAdvanced == true && isRecording == true)
            {
                // Recording stops before the dialog opens. If the dialog is cancelled nothing is
                // written, and these samples cannot be saved later because this handler needs
                // isRecording set.
                isRecording = false;
                String datacontent = "";
                String path = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (isCSVWanted == false)
                    {
                        // The extension is appended to whatever name was chosen, and the dialog's
                        // AddExtension is off, so it adds none itself. A name already ending in
                        // .txt gets a second extension.
                        path = saveFileDialog1.FileName + ".txt";
                    }
                    else
                    {
                        path = saveFileDialog1.FileName + ".csv";
                    }

                    MovAverageFilter mA = new MovAverageFilter();


                    // Arrays are sized from lforceA; the other five lists match it because paint
                    // appends to all six together.
                    double[] lFzR = new double[lforceA.Count];
                    double[] lFzL = new double[lforceA.Count];
                    double[] lCopRX = new double[lforceA.Count];
                    double[] lCopRY = new double[lforceA.Count];
                    double[] lCopLX = new double[lforceA.Count];
                    double[] lCopLY = new double[lforceA.Count];
                    double globalCopX, globalCopY;

                    for (int i = 0; i < lforceA.Count; i++)
                    {
                        lFzR[i] = lforceA.ElementAt(i);
                        lFzL[i] = lforceB.ElementAt(i);
                        lCopRX[i] = laCopX.ElementAt(i);
                        lCopRY[i] = laCopY.ElementAt(i);
                        lCopLX[i] = lbCopX.ElementAt(i);
                        lCopLY[i] = lbCopY.ElementAt(i);

                    }

                    // Each column goes through filterData on its own, forces and coordinates
                    // alike, before any row is formatted.
                    lFzR = mA.filterData(lFzR);
                    lFzL = mA.filterData(lFzL);
                    lCopRX = mA.filterData(lCopRX);
                    lCopRY = mA.filterData(lCopRY);
                    lCopLX = mA.filterData(lCopLX);
                    lCopLY = mA.filterData(lCopLY);

                    StreamWriter streamWriter = new StreamWriter(path);

                    // The R columns hold board A, drawn red, and the L columns hold board B. The
                    // last two columns are the combined point, computed per row.
                    datacontent += "Fz R;Fz L;CopX R;CopY R;CopX L;CopY L;CopX G;CopY G";


                    if (isCSVWanted == false)
                    {
                        // Text mode uses tabs; the rows below follow the same choice.
                        datacontent = datacontent.Replace(";", "\t");
                    }

                    streamWriter.WriteLine(datacontent);

                    for (int i = 0; i < lforceA.Count; i++)
                    {

                        datacontent = "";
                        // Values are rounded to two decimals. Each value, the last included, is
                        // followed by a separator, so every row ends with one.
                        datacontent += Math.Round(lFzR[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(lFzL[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(lCopRX[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(lCopRY[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(lCopLX[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(lCopLY[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }

                        // The combined point is recomputed from the smoothed, unzoomed values, so
                        // the offset is divided by the zoom factor to bring it back to those
                        // units. Rows exist only when at least one board was loaded, so Fa + Fb is
                        // never 0 here. When Fa is 0, the result equals B's centre.
                        globalCopX = lCopLX[i] + (lCopRX[i] - lCopLX[i] + xOffset / zoomFactor) / 2 * (1 - (lFzL[i] - lFzR[i]) / (lFzL[i] + lFzR[i]));
                        globalCopY = lCopLY[i] + (lCopRY[i] - lCopLY[i] + yOffset / zoomFactor) / 2 * (1 - (lFzL[i] - lFzR[i]) / (lFzL[i] + lFzR[i]));

                        datacontent += Math.Round(globalCopX, 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(globalCopY, 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }


                        // Math.Round results are turned into text with the current culture; the
                        // decimal mark is then made a point, or a comma when decimal comma is
                        // chosen. In CSV mode the separator is ';', so a comma inside a number
                        // stays unambiguous.
                        if (isCommaWanted == false)
                        {
                            datacontent = datacontent.Replace(",", ".");
                        }
                        else
                        {
                            datacontent = datacontent.Replace(".", ",");
                        }

                        streamWriter.WriteLine(datacontent);
                    }

                    streamWriter.Close();
                }



            }
        }

        /// <summary>
        /// Toggles CSV output. It is read only at stop time, so it may be changed while recording.
        /// </summary>
        private void exportAsCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!exportAsCSVToolStripMenuItem.Checked)
            {
                exportAsCSVToolStripMenuItem.Checked = true;
                isCSVWanted = true;
            }
            else
            {
                isCSVWanted = false;
                exportAsCSVToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Toggles the decimal mark for exported numbers; like the CSV choice, it takes effect at
        /// stop time.
        /// </summary>
        private void exportWithDecimalCommaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!exportWithDecimalCommaToolStripMenuItem.Checked)
            {
                exportWithDecimalCommaToolStripMenuItem.Checked = true;
                isCommaWanted = true;
            }
            else
            {
                isCommaWanted = false;
                exportWithDecimalCommaToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Starts a COP-mode measurement. It also switches the view to plain COP, turns advanced
        /// mode and advanced recording off, wipes the screen and replaces all six lists.
        /// </summary>
        private void newMeasurementToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            isSimpleRecording = true;
            isRecording = false;
            isAdvanced = false;
            isPainting = false;
            isBalanceMode = false;
            paintingToolStripMenuItem.Checked = false;
            onlyCOPToolStripMenuItem.Checked = true;
            balanceToolStripMenuItem.Checked = false;
            cOPAdvancedToolStripMenuItem.Checked = false;
            ellipSize = 30;
            if (grt != null)
                grt.Clear(Color.White);
            lforceA = new List<double>();
            lforceB = new List<double>();
            laCopX = new List<double>();
            laCopY = new List<double>();
            lbCopX = new List<double>();
            lbCopY = new List<double>();
        }

        /// <summary>
        /// Writes the six per-board columns; no combined point is exported in this mode.
        /// </summary>
        private void stopMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isSimpleRecording == true)
            {
                // Recording stops before the dialog opens, so cancelling it writes nothing.
                isSimpleRecording = false;
                String datacontent = "";
                String path = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (isCSVWanted == false)
                    {
                        path = saveFileDialog1.FileName + ".txt";
                    }
                    else
                    {
                        path = saveFileDialog1.FileName + ".csv";
                    }

                    MovAverageFilter mA = new MovAverageFilter();


                    double[] lFzR = new double[lforceA.Count];
                    double[] lFzL = new double[lforceA.Count];
                    double[] lCopRX = new double[lforceA.Count];
                    double[] lCopRY = new double[lforceA.Count];
                    double[] lCopLX = new double[lforceA.Count];
                    double[] lCopLY = new double[lforceA.Count];

                    for (int i = 0; i < lforceA.Count; i++)
                    {
                        lFzR[i] = lforceA.ElementAt(i);
                        lFzL[i] = lforceB.ElementAt(i);
                        lCopRX[i] = laCopX.ElementAt(i);
                        lCopRY[i] = laCopY.ElementAt(i);
                        lCopLX[i] = lbCopX.ElementAt(i);
                        lCopLY[i] = lbCopY.ElementAt(i);

                    }

                    lFzR = mA.filterData(lFzR);
                    lFzL = mA.filterData(lFzL);
                    lCopRX = mA.filterData(lCopRX);
                    lCopRY = mA.filterData(lCopRY);
                    lCopLX = mA.filterData(lCopLX);
                    lCopLY = mA.filterData(lCopLY);

                    StreamWriter streamWriter = new StreamWriter(path);

                    datacontent += "Fz R;Fz L;CopX R;CopY R;CopX L;CopY L";


                    if (isCSVWanted == false)
                    {
                        datacontent = datacontent.Replace(";", "\t");
                    }

                    streamWriter.WriteLine(datacontent);

                    for (int i = 0; i < lforceA.Count; i++)
                    {

                        datacontent = "";
                        datacontent += Math.Round(lFzR[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(lFzL[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        // Board A's columns are negated and swapped: CopX R is −aCopY and CopY R
                        // is −aCopX, matching the screen, where −CopY points right and −CopX
                        // points up. Example: aCopY = −7.17 and aCopX = 4 export as 7.17 and −4.
                        datacontent += Math.Round(-lCopRY[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(-lCopRX[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        // Board B is exported with the same swap and negation.
                        datacontent += Math.Round(-lCopLY[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }
                        datacontent += Math.Round(-lCopLX[i], 2);
                        if (isCSVWanted == true)
                        {
                            datacontent += ";";
                        }
                        else
                        {
                            datacontent += "\t";
                        }

                        // The decimal mark is normalised here as in the advanced export.
                        if (isCommaWanted == false)
                        {
                            datacontent = datacontent.Replace(",", ".");
                        }
                        else
                        {
                            datacontent = datacontent.Replace(".", ",");
                        }

                        streamWriter.WriteLine(datacontent);
                    }

                    streamWriter.Close();
                }



            }
        }
    }
}
