using System;
using System.Collections.Generic;

namespace VegmeasureAccuracyAssessment
{
    /// <summary>
    /// One processed image with its .inf file, the original image the .inf names and the
    /// classes the .inf lists.
    /// </summary>
    public class ImageMetaInfo
    {
        public String originalImagePath;
        public String processImagePath;
        public String infImagePath;
        public List<Classification> classList = new List<Classification>();

        public void setProcessed(String path)
        {
            processImagePath = path;
        }

        public void setInf(String path)
        {
            infImagePath = path;
        }

        public void setOriginal(String path)
        {
            originalImagePath = path;
        }

        public void addClassification(Classification classification)
        {
            classList.Add(classification);
        }
    }
}
