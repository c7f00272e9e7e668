using System;
using System.Collections.Generic;

namespace VegmeasureAccuracyAssessment
{
    /// <summary>
    /// The same class stands in every .inf with its own percentage: two entries are the same
    /// class when their number and name are equal.
    /// </summary>
    public class ClassificationComparer : IEqualityComparer<Classification>
    {
        public bool Equals(Classification x, Classification y)
        {
            return x.classNum == y.classNum && x.className == y.className;
        }

        public int GetHashCode(Classification classification)
        {
            return classification.classNum ^ classification.className.GetHashCode();
        }
    }
}
