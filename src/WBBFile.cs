/*
 * Holds one loaded file's data together with its display settings: a name, a length, a mass value,
 * four two-dimensional arrays, two colours, a line width, text, a font and a flag. The constructor
 * takes the data, the colours and the flag from the caller and gives the other settings defaults.
 * Getters and setters read and replace fields directly, with no checks. Filename, length and the
 * four arrays have no setter, so they are fixed once constructed.
 */
using System;
using System.Drawing;

namespace GalriVo
{
    public class WBBFile
    {
        public WBBFile(string myFilename, int myLength, double myActualMass, double[,] graphA, double[,] graphB, double[,] COPA, double[,] COPB, Color myColorA, Color myColorB, bool areEqual)
        {
            this.myFilename = myFilename;
            this.myLength = myLength;
            this.myActualMass = myActualMass;
            // The arrays are stored by reference, not copied, so edits made through the caller's
            // array or through the getters' results show up here too.
            this.graphA = graphA;
            this.graphB = graphB;
            this.COPA = COPA;
            this.COPB = COPB;
            this.myColorA = myColorA;
            this.myColorB = myColorB;
            // Defaults: line width 1, empty text and an 8.25-point regular font, until the
            // matching setters replace them.
            this.myLineWidth = 1;
            this.myText = "";
            this.myFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.areEqual = areEqual;
        }

        public void setColorA(Color myColorA)
        {
            this.myColorA = myColorA;
        }

        public void setColorB(Color myColorB)
        {
            this.myColorB = myColorB;
        }

        public String getMyFilename()
        {
            return this.myFilename;
        }

        public int getMyLength()
        {
            return this.myLength;
        }

        public double[,] getGraphA()
        {
            return this.graphA;
        }

        public double[,] getGraphB()
        {
            return this.graphB;
        }

        public double[,] getCOPA()
        {
            return this.COPA;
        }

        public double[,] getCOPB()
        {
            return this.COPB;
        }

        public Color getColorA()
        {
            return this.myColorA;
        }

        public Color getColorB()
        {
            return this.myColorB;
        }

        public double getMyActualMass()
        {
            return myActualMass;
        }

        /// <summary>
        /// No range check is made, so zero or negative widths are stored as given.
        /// </summary>
        public void setLineWidth(int myLineWidth)
        {
            this.myLineWidth = myLineWidth;
        }

        public int getLineWidth()
        {
            return this.myLineWidth;
        }

        /// <summary>
        /// Mass is the only piece of loaded data that can be changed after construction.
        /// </summary>
        public void setMyActualMass(double myActualMass)
        {
            this.myActualMass = myActualMass;
        }

        public void setMyText(String myText)
        {
            this.myText = myText;
        }

        public String getMyText()
        {
            return this.myText;
        }

        public void setMyFont(System.Drawing.Font myFont)
        {
            this.myFont = myFont;
        }

        public System.Drawing.Font getMyFont()
        {
            return this.myFont;
        }

        public void setAreEqual(bool areEqual)
        {
            this.areEqual = areEqual;
        }

        public bool getAreEqual()
        {
            return this.areEqual;
        }

        /// <summary>
        /// Kept apart from the arrays' sizes; nothing here checks that this length matches their
        /// dimensions.
        /// </summary>
        private int myLength;
        private double myActualMass;
        private double[,] graphA;
        private double[,] graphB;
        private double[,] COPA;
        private double[,] COPB;
        private string myFilename;
        private Color myColorA;
        private Color myColorB;
        private int myLineWidth;
        private string myText;
        private Font myFont;
        private bool areEqual;
    }
}
