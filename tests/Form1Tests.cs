/*
 * Drives Form1 on the test thread and answers its modal dialogs from a Windows Forms timer, so
 * each handler runs as a button click would run it. Each test builds an image set in a fresh temp
 * folder with MakeSet, reads Form1's private controls and state through Get, and calls handlers
 * through Run, which also returns the titles of the dialogs that opened. Load and Assess chain
 * these into the whole flow: load a set, name the class at every random point, then read the
 * written report. Tests run one at a time because Run answers whatever modal form is open in the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VegmeasureAccuracyAssessment.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: its handlers are called in turn and every modal dialog they
    /// open (message boxes, Form2, AboutBox1, the folder dialog) is answered by the test.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Body of a Green Leaf .inf after its first line; a set made from it loads with no dialog
        /// and lists the classes Background and Green Leaf.
        /// </summary>
        const string GreenLeaf = "Process: Green Leaf\nResults\nGreen Leaf: 40.5%\nBackground: 59.5%\n";
        /// <summary>
        /// Body of an .inf of another process with three numbered classes; loading a set made from
        /// it opens Form2 for a colour file.
        /// </summary>
        const string ThreeClasses = "Process: Tree Map\nClass, Number, Percent\nSoil, 0, 30%\nGrass, 1, 40%\nShrub, 2, 30%\n";

        /// <summary>
        /// A fresh random folder for each test instance; Dispose deletes it with everything written
        /// under it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Not readonly because the missing-folder case points it at a folder never created, before
        /// Load reads it.
        /// </summary>
        string set;
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            set = Path.Combine(root, "set");
            Directory.CreateDirectory(set);
            // Shown modelessly, so Form1 is not Modal and Run's dialog search never picks it.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(root, true);
        }

        T Get<T>(string field)
        {
            // Reads a private instance field of Form1 by name; a misspelt name makes GetField
            // return null and GetValue throw, and a wrong T fails the cast.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a handler of Form1. Each modal dialog it opens gets the next answer (a dialog with
        /// none left is closed); returns the dialogs' titles in the order they opened.
        /// </summary>
        List<string> Run(string handler, params Action<Form>[] answers)
        {
            var titles = new List<string>();
            var pending = new Queue<Action<Form>>(answers);
            var handled = new HashSet<Form>();
            Exception failure = null;
            // A Windows Forms timer ticks on this thread only while a message loop runs, which
            // here is the loop of each modal dialog the handler opens.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest modal, visible form not yet answered, so a nested box such as Error!
                // over Form2 is found after its owner.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                if (dialog == null)
                {
                    return;
                }
                // Marked before answering, so ticks during the answer skip it yet still find any
                // dialog the answer opens.
                handled.Add(dialog);
                titles.Add(dialog.Text);
                // With no answers left the dialog is closed; closing a modal form sets its
                // DialogResult to Cancel, so it stays handled.
                Action<Form> answer = pending.Count > 0 ? pending.Dequeue() : f => f.Close();
                // Answered from the message loop, not inside Tick, so that a dialog the answer opens
                // in turn is answered too.
                dialog.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception exception)
                    {
                        // Kept to rethrow after the handler returns; the dialog is closed so its
                        // modal loop ends rather than waiting on an answer that failed.
                        failure = exception;
                        dialog.Close();
                    }
                    // A dialog still open after its answer becomes answerable again with the next
                    // queued answer. Example: ColourFile("") on Form2 opens Error!, which
                    // Press("OK") answers from inside that click; Form2 then stays open and takes
                    // the next ColourFile.
                    if (dialog.DialogResult == DialogResult.None)
                    {
                        handled.Remove(dialog);
                    }
                }));
            };
            timer.Start();
            try
            {
                // Passes Form1 as sender, as a click would; the call returns only after every
                // dialog it opened has closed.
                typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException exception)
            {
                // Unwraps the reflection wrapper so the test fails with the handler's own
                // exception.
                throw exception.InnerException;
            }
            finally
            {
                // Stops the timer so no tick from this call answers a dialog of a later call.
                timer.Dispose();
            }
            if (failure != null)
            {
                throw failure;
            }
            return titles;
        }

        static Action<Form> Press(string text)
        {
            // First throws when no button anywhere in the dialog has that text, which fails the
            // test.
            return f => Descendants(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        static Action<Form> ColourFile(string path)
        {
            return f =>
            {
                // Finds Form2's path box by name at any depth and fills it before OK, so
                // buttonOK_Click checks this path.
                f.Controls.Find("textBoxFile", true)[0].Text = path;
                Press("OK")(f);
            };
        }

        static IEnumerable<Control> Descendants(Control control)
        {
            // Pre-order: each child, then its own descendants, so buttons inside a group box are
            // found too.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        static void SaveBitmap(string path, Func<int, int, Color> colour)
        {
            // Every test image is 80 by 80, the size the zoom and small-picture checks rely on.
            using (var bitmap = new Bitmap(80, 80, PixelFormat.Format24bppRgb))
            {
                for (int x = 0; x < 80; x++)
                {
                    for (int y = 0; y < 80; y++)
                    {
                        bitmap.SetPixel(x, y, colour(x, y));
                    }
                }
                bitmap.Save(path, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Writes one processed image of each colour into the set, with its .inf, and the
        /// originals (a gradient, so that every pixel differs) outside the set.
        /// </summary>
        void MakeSet(string infBody, params Color[] processed)
        {
            // Image i and its .inf share the base name image<i>, and the .inf's first line names
            // original i.
            for (int i = 0; i < processed.Length; i++)
            {
                var original = Path.Combine(root, "original" + i + ".bmp");
                // Red and green run from 0 to 237 as x and y go from 0 to 79, with blue fixed at
                // 100, so no two pixels match.
                SaveBitmap(original, (x, y) => Color.FromArgb(x * 3, y * 3, 100));
                // The lambda reads i before the loop moves on, since SaveBitmap calls it and
                // returns first.
                SaveBitmap(Path.Combine(set, "image" + i + ".bmp"), (x, y) => processed[i]);
                File.WriteAllText(Path.Combine(set, "image" + i + ".inf"), "Original Image: " + original + "\n" + infBody);
            }
        }

        List<string> Load(string images, string points, params Action<Form>[] answers)
        {
            // The boxes get raw text, so bad numbers reach Form1 as typed.
            Get<TextBox>("textBoxFolder").Text = set;
            Get<TextBox>("textBoxNumImages").Text = images;
            Get<TextBox>("textBoxNumPoints").Text = points;
            return Run("buttonLoad_Click", answers);
        }

        /// <summary>
        /// Names the class of every point with answer(the processed image's colour there) and
        /// confirms it, until the report is written; returns the report's lines.
        /// </summary>
        string[] Assess(Func<Color, string> answer)
        {
            var titles = new List<string>();
            // The process group being disabled after the last point is what ends the loop.
            while (Get<GroupBox>("groupBoxProcess").Enabled)
            {
                var point = Get<Point[]>("currentRandomPoints")[Get<int>("randomPointIndex")];
                // answer sees the processed image's colour at the current point, so a test can
                // give right or wrong names on purpose.
                Get<ListBox>("listBoxClasses").SelectedItem = answer(Get<Bitmap>("currentProcessedImage").GetPixel(point.X, point.Y));
                titles.AddRange(Run("buttonConfirm_Click", Press("OK")));
            }
            // Only the last confirm may open a dialog; any earlier dialog adds a title and fails
            // this check.
            Assert.Equal(new[] { "Finished Processing!" }, titles);
            Assert.True(Get<GroupBox>("groupBoxSetup").Enabled);
            // The report is written into the image set's folder.
            return File.ReadAllLines(Path.Combine(set, "accuracyassesmentreport.csv"));
        }

        [Fact]
        public void StartShowsSetupAndZoomImages()
        {
            Assert.True(Get<GroupBox>("groupBoxSetup").Enabled);
            Assert.False(Get<GroupBox>("groupBoxProcess").Enabled);
            Assert.NotNull(Get<Button>("buttonZoomIn").Image);
            Assert.NotNull(Get<Button>("buttonZoomOut").Image);
        }

        [Fact]
        public void BrowsePutsChosenFolderInFolderBox()
        {
            // The folder dialog starts at this path, so pressing OK returns it.
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = set;
            Run("buttonBrowse_Click", Press("OK"));
            Assert.Equal(set, Get<TextBox>("textBoxFolder").Text);
        }

        [Fact]
        public void LoadShowsFirstImageWithItsPointsAndTheClasses()
        {
            // Three images but two asked for, so two different images must be picked.
            MakeSet(GreenLeaf, Color.Black, Color.White, Color.Black);
            Assert.Empty(Load("2", "3"));

            Assert.False(Get<GroupBox>("groupBoxSetup").Enabled);
            Assert.True(Get<GroupBox>("groupBoxProcess").Enabled);
            Assert.Equal(new[] { "Background", "Green Leaf" }, Get<ListBox>("listBoxClasses").Items.Cast<string>());
            Assert.Equal(2, Get<ImageMetaInfo[]>("randomImageArray").Distinct().Count());
            var points = Get<Point[]>("currentRandomPoints");
            Assert.Equal(3, points.Distinct().Count());
            var large = (Bitmap)Get<PictureBox>("pictureBoxLarge").Image;
            // All 6400 pixels of the large picture as ARGB values.
            var pixels = Enumerable.Range(0, 80 * 80).Select(n => large.GetPixel(n % 80, n / 80).ToArgb()).ToList();
            // Blue is 100 in every original pixel, so pure red and yellow can only be marks Form1
            // drew.
            Assert.Contains(Color.Red.ToArgb(), pixels);
            Assert.Contains(Color.Yellow.ToArgb(), pixels);
            // Each 33x33 block of the small picture is one pixel of the point's 3x3 neighbourhood.
            var small = (Bitmap)Get<PictureBox>("pictureBoxSmall").Image;
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    // Samples at 5, 38 or 71 on each axis; dx = -1 gives 33 * 0 + 5 = 5. Since
                    // every original pixel differs, a shifted neighbourhood fails here.
                    Assert.Equal(large.GetPixel(points[0].X + dx, points[0].Y + dy), small.GetPixel(33 * (dx + 1) + 5, 33 * (dy + 1) + 5));
                }
            }
            // (49, 49) lies in the centre block, 33 to 65, yet is black, which no original pixel
            // is, so Form1 marked the centre there.
            Assert.Equal(Color.Black.ToArgb(), small.GetPixel(49, 49).ToArgb());
        }

        [Theory]
        [InlineData("no folder", "2", "3")]
        [InlineData("", "", "3")]
        [InlineData("", "0", "3")]
        [InlineData("", "2", "two")]
        [InlineData("", "2", "-1")]
        [InlineData("no .inf", "2", "3")]
        [InlineData("no original", "2", "3")]
        public void LoadRefusesBadInputAndStaysInSetup(string fault, string images, string points)
        {
            // A valid two-image set and request, so only the fault under test can stop the load.
            MakeSet(GreenLeaf, Color.Black, Color.White);
            if (fault == "no .inf")
            {
                File.Delete(Path.Combine(set, "image1.inf"));
            }
            if (fault == "no original")
            {
                File.Delete(Path.Combine(root, "original1.bmp"));
            }
            if (fault == "no folder")
            {
                // The folder box gets a path that was never created.
                set = Path.Combine(root, "missing");
            }

            // Every fault gives exactly one Error! box and leaves the form in setup.
            Assert.Equal(new[] { "Error!" }, Load(images, points, Press("OK")));
            Assert.True(Get<GroupBox>("groupBoxSetup").Enabled);
            Assert.False(Get<GroupBox>("groupBoxProcess").Enabled);
        }

        [Theory]
        [InlineData("Yes", "2", true)]
        [InlineData("No", "5", false)]
        public void LoadAsksBeforeLoweringTheNumberOfImages(string answer, string imagesAfter, bool loaded)
        {
            MakeSet(GreenLeaf, Color.Black, Color.White);
            // Only two images exist but five are asked for; Yes lowers the box to 2 and loads, No
            // leaves 5 and stays in setup.
            Assert.Equal(new[] { "Warning!" }, Load("5", "1", Press(answer)));
            Assert.Equal(imagesAfter, Get<TextBox>("textBoxNumImages").Text);
            Assert.Equal(loaded, Get<GroupBox>("groupBoxProcess").Enabled);
            Assert.Equal(!loaded, Get<GroupBox>("groupBoxSetup").Enabled);
        }

        [Fact]
        public void ConfirmFillsErrorMatrixAndWritesReport()
        {
            // Black image0 is scored as Green Leaf and white image1 as Background, three points
            // each.
            MakeSet(GreenLeaf, Color.Black, Color.White);
            Load("2", "3");
            // Every point is named rightly but the first on the white (Background) image.
            var wrongGiven = false;
            var report = Assess(colour =>
            {
                if (colour.ToArgb() == Color.Black.ToArgb())
                {
                    return "Green Leaf";
                }
                var name = wrongGiven ? "Background" : "Green Leaf";
                wrongGiven = true;
                return name;
            });

            Assert.Equal("Images Used:", report[0]);
            // Image paths follow the random image order, so they are compared sorted.
            Assert.Equal(new[] { Path.Combine(set, "image0.bmp"), Path.Combine(set, "image1.bmp") },
                         report.Skip(1).Take(2).OrderBy(line => line, StringComparer.Ordinal));
            // Rows are the machine class and columns the named one; the white point named Green
            // Leaf gives the Background row its 1. Overall 5 of 6 = 83.33%; producer's divides by
            // column totals (2/2 = 100%, 3/4 = 75%), user's by row totals (2/3 = 66.67%, 3/3 =
            // 100%).
            Assert.Equal(new[]
            {
                "", "Overall Accuracy:,83.33%", "",
                "Producer's Index:", "Background,100%", "Green Leaf,75%", "",
                "User's Index:", "Background,66.67%", "Green Leaf,100%", "", "",
                " , ,Visual/Correction",
                " , ,Background,Green Leaf",
                "Classified/Machine,Background,2,1",
                " ,Green Leaf,0,3",
            }, report.Skip(3));
        }

        // The colour lines end at a line without the prefix, or at the end of the file.
        [Theory]
        [InlineData("end of colours\n")]
        [InlineData("")]
        public void ColourFileClassifiesSetsOfOtherFormats(string afterColours)
        {
            MakeSet(ThreeClasses, Color.Red, Color.Lime, Color.Blue);
            var colours = Path.Combine(root, "colours.txt");
            // Each colour line holds the prefix, class name, class number and red, green, blue;
            // Lime is 0, 255, 0, matching Grass.
            File.WriteAllText(colours, "#!#,Soil,0,255,0,0\n#!#,Grass,1,0,255,0\n#!#,Shrub,2,0,0,255\n" + afterColours);

            // The answer fills in the colour file path and presses OK in Form2.
            Assert.Equal(new[] { "Colour File" }, Load("3", "2", ColourFile(colours)));
            Assert.Equal(new[] { "Soil", "Grass", "Shrub" }, Get<ListBox>("listBoxClasses").Items.Cast<string>());
            // Red is Soil, blue Shrub; of the two green points the first is named Grass, the second Shrub.
            var greenSeen = false;
            var report = Assess(colour =>
            {
                if (colour.ToArgb() == Color.Red.ToArgb())
                {
                    return "Soil";
                }
                if (colour.ToArgb() == Color.Lime.ToArgb() && !greenSeen)
                {
                    greenSeen = true;
                    return "Grass";
                }
                return "Shrub";
            });

            // Three paths follow the header, so the overall line is sixth; 5 of 6 points right
            // gives 83.33%.
            Assert.Equal("Overall Accuracy:,83.33%", report[5]);
            // The green point named Shrub lands in the Grass row's Shrub column.
            Assert.Equal(new[]
            {
                " , ,Soil,Grass,Shrub",
                "Classified/Machine,Soil,2,0,0",
                " ,Grass,0,1,1",
                " ,Shrub,0,0,2",
            }, report.Skip(report.Length - 4));
        }

        [Fact]
        public void ColourFileDialogRefusesMissingFileAndCancelStopsLoad()
        {
            // One three-class image, so loading opens Form2 first.
            MakeSet(ThreeClasses, Color.Red);

            // An empty path, then a missing file, each refused with Error! while Form2 stays open,
            // then Cancel, which stops the load.
            var titles = Load("1", "1", ColourFile(""), Press("OK"), ColourFile(Path.Combine(root, "missing.txt")), Press("OK"), Press("Cancel"));

            Assert.Equal(new[] { "Colour File", "Error!", "Colour File", "Error!", "Colour File" }, titles);
            Assert.True(Get<GroupBox>("groupBoxSetup").Enabled);
            Assert.False(Get<GroupBox>("groupBoxProcess").Enabled);
        }

        [Fact]
        public void ZoomRescalesByPowersOfTwoBetweenItsEnds()
        {
            MakeSet(GreenLeaf, Color.Black);
            Load("1", "1");

            Run("buttonZoomIn_Click");
            // One step in doubles 80 to 160 and disables zoom in, so 160 is the upper end.
            Assert.Equal(160, Get<PictureBox>("pictureBoxLarge").Image.Width);
            Assert.False(Get<Button>("buttonZoomIn").Enabled);
            for (int i = 0; i < 4; i++)
            {
                Run("buttonZoomOut_Click");
            }
            // Four steps out halve 160 to 80, 40, 20 and 10; at 10 zoom out is disabled and zoom
            // in enabled again.
            Assert.Equal(10, Get<PictureBox>("pictureBoxLarge").Image.Width);
            Assert.False(Get<Button>("buttonZoomOut").Enabled);
            Assert.True(Get<Button>("buttonZoomIn").Enabled);
        }

        [Fact]
        public void CancelAsksThenReturnsToSetup()
        {
            MakeSet(GreenLeaf, Color.Black);
            Load("1", "1");

            // No keeps the loaded image and the processing state.
            Assert.Equal(new[] { "Warning!" }, Run("buttonCancel_Click", Press("No")));
            Assert.True(Get<GroupBox>("groupBoxProcess").Enabled);
            Assert.NotNull(Get<PictureBox>("pictureBoxLarge").Image);

            // Yes clears both pictures and the class list and returns to setup.
            Run("buttonCancel_Click", Press("Yes"));
            Assert.True(Get<GroupBox>("groupBoxSetup").Enabled);
            Assert.False(Get<GroupBox>("groupBoxProcess").Enabled);
            Assert.Null(Get<PictureBox>("pictureBoxLarge").Image);
            Assert.Null(Get<PictureBox>("pictureBoxSmall").Image);
            Assert.Empty(Get<ListBox>("listBoxClasses").Items);
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            var labels = new List<string>();
            // Labels are read while AboutBox1 is still open, before OK closes it.
            var titles = Run("buttonAbout_Click", f =>
            {
                labels.AddRange(Descendants(f).OfType<Label>().Select(l => l.Text));
                Press("OK")(f);
            });

            // The expected name and version come from the assembly that holds Form1.
            var program = typeof(Form1).Assembly.GetName();
            Assert.Equal(new[] { "About " + program.Name }, titles);
            Assert.Contains(program.Name, labels);
            Assert.Contains("Version " + program.Version, labels);
        }
    }
}
