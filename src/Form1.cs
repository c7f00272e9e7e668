/*
 * Runs an accuracy check of classified images against what the user sees. buttonLoad_Click
 * validates the inputs and pairs each .bmp or .jpg with a same-named .inf file, from which it
 * reads the original image path and the classes. It then draws a random set of distinct images and
 * sets up an empty error matrix. InitializePictures marks random points on each chosen original,
 * and buttonConfirm_Click tallies the processed image's colour at the highlighted point against
 * the class the user picks. After the last point of the last image, WriteDataReport writes a CSV
 * report and the form returns to setup. The zoom buttons rescale the marked image through
 * RescaleAndPositionImage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace VegmeasureAccuracyAssessment
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sample size. Load may lower it to the number of images found, after asking the user.
        /// </summary>
        private int numImages;
        private int numPoints;
        private String folderPath;
        /// <summary>
        /// One entry per .bmp or .jpg found under the folder, in enumeration order.
        /// </summary>
        private ImageMetaInfo[] imagesArray;
        /// <summary>
        /// Union of every image's classes, sorted by classNum then name. The report labels matrix
        /// row and column i with classList[i], which names the right class when the sorted
        /// classNums run 0, 1, 2 and so on.
        /// </summary>
        private List<Classification> classList;
        /// <summary>
        /// The distinct images drawn for this run, in draw order; currentImageIndex walks it.
        /// </summary>
        private ImageMetaInfo[] randomImageArray;
        /// <summary>
        /// Square, with side classList.Count. It is indexed [machine classNum][visual classNum] and
        /// holds counts of confirmed points.
        /// </summary>
        private int[][] errorMatrix;

        /// <summary>
        /// Reassigned for every .inf file read, so after loading it holds the value from the last
        /// file. It decides whether class colours come from the file picked in Form2.
        /// </summary>
        private bool greenLeaf;

        private int currentImageIndex;
        /// <summary>
        /// Distinct points for the current image, each at least 5 pixels from every edge.
        /// </summary>
        private Point[] currentRandomPoints;
        /// <summary>
        /// Index into currentRandomPoints of the point being classified; it is drawn in red.
        /// </summary>
        private int randomPointIndex;
        /// <summary>
        /// Original image with the point circles painted into it. Later calls keep painting on the
        /// same bitmap, so earlier marks stay.
        /// </summary>
        private Bitmap currentDisplayedImage;
        /// <summary>
        /// Zoomed copy of currentDisplayedImage, replaced on every zoom step.
        /// </summary>
        private Bitmap currentScaledImage;
        /// <summary>
        /// 99x99 enlargement of the 3x3 pixels around the current point.
        /// </summary>
        private Bitmap currentPointImage;
        /// <summary>
        /// Classified image. Its pixel colour at the current point gives the machine class.
        /// </summary>
        private Bitmap currentProcessedImage;
        /// <summary>
        /// Kept to powers of two from 0.125 to 2, so the equality tests in the zoom handlers are
        /// exact. It is reset to 1 by InitializePictures.
        /// </summary>
        private double magnificationFactor = 1.0;
        
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sort order for classList: nulls first, then classNum ascending, then className with
        /// string CompareTo, which is culture-sensitive. For example (1, "B") sorts before (2,
        /// "A").
        /// </summary>
        private static int CompareClassificationsByClassNum(Classification x, Classification y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            var retval = x.classNum.CompareTo(y.classNum);
            if (retval != 0)
            {
                return retval;
            }
            return x.className.CompareTo(y.className);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; the text box gets SelectedPath whichever button
            // closed the dialog.
            folderBrowserDialog1.ShowDialog();
            textBoxFolder.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Checks the inputs in order and returns at the first failure, leaving the setup box
        /// enabled. Only a full pass switches the form into processing.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(textBoxFolder.Text))
            {
                MessageBox.Show(String.Format("Folder: {0} does not exist", textBoxFolder.Text), "Error!", MessageBoxButtons.OK);
                return;
            }
            folderPath = textBoxFolder.Text;
            int parsedNumImages;
            // TryParse rejects text that is not a number; zero and negatives are rejected next
            // with the same message.
            if (!int.TryParse(textBoxNumImages.Text, out parsedNumImages))
            {
                MessageBox.Show("Number of Images is not a positive integer", "Error!", MessageBoxButtons.OK);
                return;
            }
            if (parsedNumImages <= 0)
            {
                MessageBox.Show("Number of Images is not a positive integer", "Error!", MessageBoxButtons.OK);
                return;
            }
            numImages = parsedNumImages;

            int parsedNumPoints;
            if (!int.TryParse(textBoxNumPoints.Text, out parsedNumPoints))
            {
                MessageBox.Show("Number of Points is not a positive integer", "Error!", MessageBoxButtons.OK);
                return;
            }
            if (parsedNumPoints <= 0)
            {
                MessageBox.Show("Number of Points is not a positive integer", "Error!", MessageBoxButtons.OK);
                return;
            }
            numPoints = parsedNumPoints;
            
            //Get all of the files in the folder, the folder + subfolders
            var fileNames = Directory.EnumerateFiles(folderPath, "*", System.IO.SearchOption.AllDirectories)
                                     .Select(p => Path.GetFullPath(p));

            //Grab all of the .bmp and .jpg files (all subsequent analysis is useful for bmps only)
            var processedImageFileNames = fileNames.Where(fn => Path.GetExtension(fn) == ".bmp" ||
                                                                   Path.GetExtension(fn) == ".jpg")
                                                  .Select(fn => Path.GetFullPath(fn))
                                                  .ToArray();
            // The extension test above is an exact, case-sensitive match, so files ending in
            // ".BMP" or ".jpeg" are left out.
            var imageCount = processedImageFileNames.Length;

            //Make an array to store the image metainfo
            imagesArray = new ImageMetaInfo[imageCount];
            for (int i = 0; i < imageCount; i++)
            {
                imagesArray[i] = new ImageMetaInfo();
                imagesArray[i].setProcessed(processedImageFileNames[i]);
            }

            // Pairing uses only the file name without its extension, so folders do not matter.
            // "a.bmp" in one subfolder pairs with the first "a.inf" anywhere in the tree, in
            // GetFiles order.
            var treeMapFiles = Directory.GetFiles(folderPath, "*.inf", SearchOption.AllDirectories);
            var treeMapFilesCount = treeMapFiles.Length;
            List<String> fileNamesWithoutInf = new List<String>();
            for (int i = 0; i < imageCount; i++)
            {
                bool bFoundInfFile = false;
                for (int j = 0; j < treeMapFilesCount; j++)
                {
                    if (Path.GetFileNameWithoutExtension(processedImageFileNames[i]).Equals(Path.GetFileNameWithoutExtension(treeMapFiles[j])))
                    {
                        bFoundInfFile = true;
                        imagesArray[i].setInf(treeMapFiles[j]);
                        break;
                    }
                }
                if (!bFoundInfFile)
                {
                    fileNamesWithoutInf.Add(processedImageFileNames[i]);
                }
            }

            // Any image without an .inf stops the load, and every such image is listed in one
            // message.
            if (fileNamesWithoutInf.Count != 0)
            {
                String combinedNames = "";
                foreach (String file in fileNamesWithoutInf)
                {
                    combinedNames += file + "\n";
                }
                var message = String.Format("The following images are missing the associated .inf file: \n{0}" +
                                            "Please include them in the same folder to continue.", combinedNames);
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK);
                return;
            }
            List<String> fileNotFoundNames = new List<string>();
            for (int i = 0; i < imagesArray.Length; i++)
            {
                // The first line of an .inf holds the original image path after a fixed
                // 16-character prefix. The second line selects which of the two layouts follows.
                var streamReader = new StreamReader(imagesArray[i].infImagePath);
                var sLine = streamReader.ReadLine();
                imagesArray[i].setOriginal(sLine.Substring(16));
                // A missing original does not stop reading; all of them are gathered and reported
                // after every file has been read.
                if (!File.Exists(imagesArray[i].originalImagePath))
                {
                    fileNotFoundNames.Add(imagesArray[i].originalImagePath);

                }
                sLine = streamReader.ReadLine();
                // Green Leaf layout: one line is skipped, then two "name: value%" lines follow.
                // The first becomes class 1 with Color.Black and the second class 0 with
                // Color.White; "Leaf: 42.5%" gives name "Leaf" and 42.5.
                if (sLine.Contains("Green Leaf"))
                {
                    greenLeaf = true;
                    
                    streamReader.ReadLine();
                    sLine = streamReader.ReadLine();
                    var sArray = sLine.Split(':');
                    imagesArray[i].addClassification(new Classification(1, sArray[0], (float)Convert.ToDouble(sArray[1].Trim().Replace("%","")), Color.Black));
                    sLine = streamReader.ReadLine();
                    sArray = sLine.Split(':');
                    imagesArray[i].addClassification(new Classification(0, sArray[0], (float)Convert.ToDouble(sArray[1].Trim().Replace("%", "")), Color.White));
                }
                else
                {
                    greenLeaf = false;

                    streamReader.ReadLine();
                    while ((sLine = streamReader.ReadLine()) != null)
                    {
                        var sArray = sLine.Split(',');
                        imagesArray[i].addClassification(new Classification(Convert.ToInt32(sArray[1].Trim()), sArray[0].Trim(), (float)Convert.ToDouble(sArray[2].Trim().Replace("%", "")), Color.Black));                        
                    }
                }
                streamReader.Close();
            }
            // Missing original images stop the load here, after all .inf files have been read.
            if (fileNotFoundNames.Count != 0)
            {
                String combinedNames = "";
                foreach (String file in fileNotFoundNames)
                {
                    combinedNames += file + "\n";
                }
                var message = String.Format("The following images are missing from the locations specified in the .inf files: \n{0}" +
                                            "Please include them in the specified locations to continue.", combinedNames);
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK);
                return;
            }

            // If fewer images exist than were requested, the user may shrink the sample to all of
            // them; answering No stops the load.
            if (imagesArray.Length < numImages)
            {
                var response = MessageBox.Show("The number of specified images is greater than the amount of images available.  Is it okay to reduce the " +
                                               "number of images to match?", "Warning!", MessageBoxButtons.YesNo);
                if (response == DialogResult.Yes)
                {
                    numImages = imagesArray.Length;
                    textBoxNumImages.Text = Convert.ToString(numImages);
                }
                else
                {
                    return;
                }
            }

            classList = new List<Classification>();

            foreach (ImageMetaInfo imageMetaInfo in imagesArray)
            {
                // Union keeps the first object of each group that ClassificationComparer treats as
                // equal. The colours added below therefore go to the objects kept here.
                classList = classList.Union(imageMetaInfo.classList, new ClassificationComparer()).ToList();
            }

            classList.Sort(CompareClassificationsByClassNum);

            // In the non-Green-Leaf layout the class colours come from a file chosen in Form2.
            // Closing that dialog without OK stops the load, and the data read so far stays in the
            // fields.
            if (!greenLeaf)
            {
                var popup = new Form2();
                var dialogResult = popup.ShowDialog();
                if (dialogResult != DialogResult.OK)
                {
                    return;
                }
                String filename = popup.fileName;
                var sr = new StreamReader(filename);
                var sLine = sr.ReadLine();
                // Reads "#!#" lines until the first line without the prefix or the end of the
                // file. Fields 2 to 5 are classNum, red, green and blue.
                while (sLine != null && sLine.StartsWith("#!#"))
                {
                    // "#!#,x,3,120,80,40" gives the first class with classNum 3 the colour
                    // (120,80,40). A line whose classNum matches no class changes nothing.
                    var sArray = sLine.Split(',');
                    foreach (Classification classification in classList)
                    {
                        if (classification.classNum == Convert.ToInt32(sArray[2]))
                        {
                            classification.addCorrectColor(Color.FromArgb(Convert.ToInt32(sArray[3]), Convert.ToInt32(sArray[4]), Convert.ToInt32(sArray[5])));
                            break;
                        }
                    }
                    sLine = sr.ReadLine();
                }
                sr.Close();
            }

            var randomNums = new List<int>();
            var random = new Random();
            // Draws indices with repeats until numImages distinct ones exist, which ends because
            // numImages is at most imagesArray.Length. Distinct keeps first-seen order: draws
            // 4,1,4,7 with numImages 3 give 4,1,7.
            while (randomNums.Distinct().Count() < numImages)
            {
                randomNums.Add(random.Next(imagesArray.Length));
            }
            randomNums = randomNums.Distinct().ToList();
            
            List<ImageMetaInfo> randomImageList = new List<ImageMetaInfo>();
            foreach (int i in randomNums)
            {
                randomImageList.Add(imagesArray[i]);
            }
            randomImageArray = randomImageList.ToArray();

            // The list shows each class name once, in classList order. Confirm maps the chosen
            // name back to a class with Single.
            listBoxClasses.DataSource =
                (from classification in classList select classification.className).Distinct().ToList();

            // All cells start at zero; the inner arrays have the same length as the outer one.
            errorMatrix = new int[classList.Count][];
            for(int i = 0; i < errorMatrix.Length; i++)
            {
                errorMatrix[i] = new int[errorMatrix.Length];
            }

            // Starts at the first point of the first image, then locks setup and unlocks
            // processing.
            currentImageIndex = 0;
            randomPointIndex = 0;
            InitializePictures(randomImageList[currentImageIndex], true);
            groupBoxSetup.Enabled = false;
            groupBoxProcess.Enabled = true;
        }
        
        /// <summary>
        /// With newImage true it replaces the three bitmaps and draws fresh points. With false it
        /// only repaints the circles so the red mark follows randomPointIndex. Either way the zoom
        /// returns to 1.
        /// </summary>
        private void InitializePictures(ImageMetaInfo imageToDisplay, bool newImage)
        {
            magnificationFactor = 1.0;
            buttonZoomIn.Enabled = true;
            buttonZoomOut.Enabled = true;

            if (newImage)
            {
                if (currentDisplayedImage != null)
                    currentDisplayedImage.Dispose();
                if (currentScaledImage != null)
                    currentScaledImage.Dispose();
                if (currentProcessedImage != null)
                    currentProcessedImage.Dispose();

                currentDisplayedImage = new Bitmap(imageToDisplay.originalImagePath);
                currentScaledImage = new Bitmap(imageToDisplay.originalImagePath);
                currentProcessedImage = new Bitmap(imageToDisplay.processImagePath);
                var random = new Random();
                var randomPoints = new List<Point>();
                while (randomPoints.Distinct().Count() < numPoints)
                {
                    // Next(Width - 10) + 5 gives X in 5..Width-6, so with Width 100 it spans
                    // 5..94. The 10x10 circle and the ±1 neighbours read below then stay inside
                    // the image.
                    randomPoints.Add(new Point(random.Next(currentDisplayedImage.Width - 10) + 5, random.Next(currentDisplayedImage.Height - 10) + 5));
                }
                currentRandomPoints = randomPoints.Distinct().ToArray();
            }

            // The Graphics object draws into currentDisplayedImage itself, so the circles become
            // part of the bitmap that is previewed and zoomed.
            Graphics graph = Graphics.FromImage(currentDisplayedImage);

            Pen circlePen;
            for (int i = 0; i < currentRandomPoints.Length; i++)
            {
                // Each pass draws every circle, so the previously red circle is overdrawn in
                // yellow.
                if (i == randomPointIndex)
                {
                    circlePen = new Pen(Color.Red, 2);
                }
                else
                {
                    circlePen = new Pen(Color.Yellow, 2);
                }
                Rectangle circle = new Rectangle(new Point(currentRandomPoints[i].X - 5, currentRandomPoints[i].Y - 5), new Size(10, 10));
                graph.DrawEllipse(circlePen, circle);
                circlePen.Dispose();
            }

            pictureBoxLarge.Image = currentDisplayedImage;
            // Centres the panel on the current point, clamped at 0. Point (300,250) in the 426x427
            // panel gives scroll position (87,37).
            panel1.AutoScrollPosition = new Point
                (
                    Math.Max(currentRandomPoints[randomPointIndex].X - panel1.Width / 2, 0),
                    Math.Max(currentRandomPoints[randomPointIndex].Y - panel1.Height / 2, 0)
                );

            graph.Dispose();

            // Each of the 3x3 pixels around the point fills a 33x33 block, so the point itself
            // covers 33..65 on both axes.
            Bitmap smallBmp = new Bitmap(99, 99);
            for (int i = 0; i < 33; i++)
            {
                for (int j = 0; j < 33; j++)
                {
                    smallBmp.SetPixel(i, j, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X - 1, currentRandomPoints[randomPointIndex].Y - 1));
                    smallBmp.SetPixel(i + 33, j, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X, currentRandomPoints[randomPointIndex].Y - 1));
                    smallBmp.SetPixel(i, j + 33, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X - 1, currentRandomPoints[randomPointIndex].Y));
                    smallBmp.SetPixel(i + 66, j, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X + 1, currentRandomPoints[randomPointIndex].Y - 1));
                    smallBmp.SetPixel(i, j + 66, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X - 1, currentRandomPoints[randomPointIndex].Y + 1));
                    smallBmp.SetPixel(i + 66, j + 33, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X + 1, currentRandomPoints[randomPointIndex].Y));
                    smallBmp.SetPixel(i + 33, j + 66, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X, currentRandomPoints[randomPointIndex].Y + 1));
                    smallBmp.SetPixel(i + 66, j + 66, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X + 1, currentRandomPoints[randomPointIndex].Y + 1));
                    smallBmp.SetPixel(i + 33, j + 33, currentDisplayedImage.GetPixel(currentRandomPoints[randomPointIndex].X, currentRandomPoints[randomPointIndex].Y));
                }
            }

            // A 3x3 black dot at 48..50 marks the centre of the 99x99 preview.
            smallBmp.SetPixel(48, 49, Color.Black);
            smallBmp.SetPixel(49, 49, Color.Black);
            smallBmp.SetPixel(48, 48, Color.Black);
            smallBmp.SetPixel(49, 48, Color.Black);
            smallBmp.SetPixel(50, 49, Color.Black);
            smallBmp.SetPixel(49, 50, Color.Black);
            smallBmp.SetPixel(50, 50, Color.Black);
            smallBmp.SetPixel(48, 50, Color.Black);
            smallBmp.SetPixel(50, 48, Color.Black);
            // The previous preview is disposed only after the new one is built, just before it
            // replaces it in the picture box.
            if (currentPointImage != null)
                currentPointImage.Dispose();
            currentPointImage = smallBmp;
            pictureBoxSmall.Image = currentPointImage;
        }

        /// <summary>
        /// Only a Yes answer resets the form; No leaves the run as it is.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            var response = MessageBox.Show("This will undo any current progress on the classification.  Continue?", "Warning!", MessageBoxButtons.YesNo);
            if (response == DialogResult.Yes)
            {
                newClassification();
            }
        }

        /// <summary>
        /// Resets only the UI. Bitmaps, errorMatrix and the image lists stay until the next Load
        /// replaces them.
        /// </summary>
        private void newClassification()
        {
            pictureBoxLarge.Image = null;
            pictureBoxSmall.Image = null;
            listBoxClasses.DataSource = new List<String>();
            groupBoxSetup.Enabled = true;
            groupBoxProcess.Enabled = false;
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            var selected = listBoxClasses.Text;
            // The machine class is read at the same coordinates as the point on the original
            // image.
            var processedClassColor = currentProcessedImage.GetPixel(currentRandomPoints[randomPointIndex].X, currentRandomPoints[randomPointIndex].Y);

            int machineClass, visualClass;
            try
            {
                // Single throws when no class or more than one class has the pixel's colour, or
                // when the chosen name matches more than one class. The catch then drops the
                // point: it counts as done but stays out of the matrix and of every accuracy.
                machineClass = classList.Single(a => a.classColor.ToArgb() == processedClassColor.ToArgb()).classNum;
                visualClass = classList.Single(a => a.className.Equals(selected)).classNum;
                // The row is the machine class and the column the visual class, so the diagonal
                // counts agreements.
                errorMatrix[machineClass][visualClass] = errorMatrix[machineClass][visualClass] + 1;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                //Discard this value is it doesn't exist.
            }

            // Every confirmed point advances, whether it was counted or dropped by the catch.
            randomPointIndex += 1;
            if (randomPointIndex == currentRandomPoints.Length)
            {
                currentImageIndex += 1;
                randomPointIndex = 0;
                // Past the last image the report is written and the form returns to setup.
                if (currentImageIndex >= randomImageArray.Length)
                {
                    //Write results and close
                    String path = WriteDataReport();
                    MessageBox.Show(String.Format("A report file can be found containing the error matrix, the images tested, and the result values located at {0}.", path), 
                        "Finished Processing!");
                    newClassification();
                    return;
                }
                // Control then also reaches the call below, which paints the same circles once
                // more on the new image.
                InitializePictures(randomImageArray[currentImageIndex], true);
            }
            InitializePictures(randomImageArray[currentImageIndex], false);
        }

        /// <summary>
        /// Writes to a fixed file name in the chosen folder; File.Create overwrites any earlier
        /// report. Sections are the images used, overall accuracy, producer's index, user's index
        /// and the matrix.
        /// </summary>
        private String WriteDataReport()
        {
            String path = folderPath + "\\accuracyassesmentreport.csv"; 
            FileStream fs = File.Create(path);
            var sw = new StreamWriter(fs);
            sw.WriteLine("Images Used:");
            foreach (ImageMetaInfo meta in randomImageArray)
            {
                sw.WriteLine(meta.processImagePath);
            }
            sw.WriteLine();
            double totalMatches = 0;
            double totalPoints = 0;

            // Sums the diagonal (agreements) and every cell (counted points).
            for (int i = 0; i < errorMatrix.Length; i++)
            {
                totalMatches += errorMatrix[i][i];
                totalPoints += errorMatrix[i].Sum();
            }

            // Divides by the points in the matrix, leaving out dropped ones. 30 points with 24 on
            // the diagonal gives 80%.
            totalMatches = (100.0 * totalMatches) / totalPoints;

            sw.WriteLine("Overall Accuracy:,{0:0.##}%", totalMatches);
            sw.WriteLine();
            sw.WriteLine("Producer's Index:");
            // Producer's index of class i: the diagonal cell over the column total, covering every
            // point the user called class i. A column total of 10 with 8 on the diagonal gives
            // 80%. An empty column yields NaN from float division, not an exception.
            for (int i = 0; i < errorMatrix.Length; i++)
            {
                int sum = 0;
                for (int j = 0; j < errorMatrix.Length; j++)
                {
                    sum += errorMatrix[j][i];
                }
                sw.WriteLine("{0},{1:0.##}%", classList[i].className, 100f * errorMatrix[i][i] / sum);
            }
            sw.WriteLine();
            sw.WriteLine("User's Index:");
            // User's index of class i: the diagonal cell over the row total, covering every point
            // the machine called class i.
            for (int i = 0; i < errorMatrix.Length; i++)
            {
                int sum = 0;
                for (int j = 0; j < errorMatrix.Length; j++)
                {
                    sum += errorMatrix[i][j];
                }
                sw.WriteLine("{0},{1:0.##}%", classList[i].className, 100f * errorMatrix[i][i] / sum);
            }
            sw.WriteLine();
            sw.WriteLine();
            // Columns are the visual classes and rows the machine classes; only the first row
            // carries the "Classified/Machine" label.
            sw.WriteLine(" , ,Visual/Correction");
            String line = " , ";
            foreach (var classification in classList)
            {
                line += String.Format(",{0}", classification.className);
            }
            sw.WriteLine(line);
            //Should be first line
            line = String.Format("Classified/Machine,{0}", classList[0].className);
            for (int j = 0; j < errorMatrix.Length; j++)
            {
                line += String.Format(",{0}", errorMatrix[0][j]);
            }
            sw.WriteLine(line);
            for (int i = 1; i < errorMatrix.Length; i++)
            {
                line = String.Format(" ,{0}", classList[i].className);
                for (int j = 0; j < errorMatrix.Length; j++)
                {
                    line += String.Format(",{0}", errorMatrix[i][j]);
                }
                sw.WriteLine(line);
            }

            // The writer is closed before the underlying stream.
            sw.Close();

            fs.Close();

            return path;
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Doubling from 1 reaches 2 and disables zoom in. Any other result re-enables zoom
            // out, so after 0.125 → 0.25 it can be used again.
            magnificationFactor *= 2;
            if (magnificationFactor == 2)
            {
                buttonZoomIn.Enabled = false;
            }
            else if (magnificationFactor > 0.125)
            {
                buttonZoomOut.Enabled = true;
            }
            RescaleAndPositionImage();
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // Halving down to 0.125 disables zoom out; any other result re-enables zoom in.
            magnificationFactor = magnificationFactor / 2;
            if (magnificationFactor == 0.125)
            {
                buttonZoomOut.Enabled = false;
            }
            else if (magnificationFactor < 2)
            {
                buttonZoomIn.Enabled = true;
            }
            RescaleAndPositionImage();
        }

        /// <summary>
        /// Rebuilds the zoomed bitmap from currentDisplayedImage, with sizes truncated to int, and
        /// recentres the panel on the scaled point. At 2x, point (300,250) becomes (600,500),
        /// giving scroll (387,287).
        /// </summary>
        private void RescaleAndPositionImage()
        {
            if(currentScaledImage != null)
                currentScaledImage.Dispose();
            currentScaledImage = new Bitmap((int)(currentDisplayedImage.Width * magnificationFactor), (int)(currentDisplayedImage.Height * magnificationFactor));
            Graphics g = Graphics.FromImage(currentScaledImage);
            Rectangle destination = new Rectangle(0, 0, (int)(currentDisplayedImage.Width * magnificationFactor), (int)(currentDisplayedImage.Height * magnificationFactor));
            g.DrawImage(currentDisplayedImage, destination);
            g.Dispose();
            pictureBoxLarge.Image = currentScaledImage;
            panel1.AutoScrollPosition = new Point
                (
                    Math.Max((int)(currentRandomPoints[randomPointIndex].X * magnificationFactor) - panel1.Width / 2, 0),
                    Math.Max((int)(currentRandomPoints[randomPointIndex].Y * magnificationFactor) - panel1.Height / 2, 0)
                );
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main form waits until the box closes.
            var form = new AboutBox1();
            form.ShowDialog();
        }

    }
}
