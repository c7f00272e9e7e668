using System;
using System.Drawing;

namespace VegmeasureAccuracyAssessment
{
    /// <summary>
    /// A class of an .inf file: its number, its name and the colour that marks it in the
    /// processed image.
    /// </summary>
    public class Classification
    {
        public int classNum;
        public String className;
        public Color classColor;

        /// <summary>
        /// The .inf's percentage is read with the class but the assessment does not use it.
        /// </summary>
        public Classification(int classNum, String className, float percentage, Color classColor)
        {
            this.classNum = classNum;
            this.className = className;
            this.classColor = classColor;
        }

        /// <summary>
        /// Gives the class the colour read from the colour file.
        /// </summary>
        public void addCorrectColor(Color color)
        {
            classColor = color;
        }
    }
}
