/*
 * Tests the DocAtlasMap control by hosting it in a visible form and driving it only through its
 * public members. Results are checked in four ways: child controls found by name, DocAtlasLib
 * queried with the map id shown in a label, saved files read back, and the canvas painted into a
 * bitmap whose pixel colours are counted. Loads that open the modal parser dialog must be preceded
 * by Answer, which arms a timer that closes that dialog with a chosen result. Mouse input comes
 * from invoking the canvas's protected handlers through reflection. DocSelected events are
 * collected for assertions.
 */
namespace DocAtlasTests {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using DocAtlasControl;
    using NetDocAtlasLib;
    using Xunit;

    /// <summary>
    /// Each test shows one DocAtlasMap in a form and drives it through its public calls; the parser
    /// dialog is answered from a timer, mouse input goes to the canvas's own handlers.
    /// </summary>
    public class DocAtlasMapTests : IDisposable {
        /// <summary>
        /// Unique per test instance, since xUnit builds a new instance for each test, so every test
        /// writes into its own folder that Dispose deletes.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "datest" + Guid.NewGuid().ToString("N"));
        private readonly Form Host = new Form();
        private readonly DocAtlasMap Map = new DocAtlasMap();
        /// <summary>
        /// Every DocSelected event in the order raised; tests mostly read the last one, and Hit
        /// clears the list between press and release.
        /// </summary>
        private readonly List<DocSelectedEventArgs> Events = new List<DocSelectedEventArgs>();

        public DocAtlasMapTests() {
            Directory.CreateDirectory(Dir);
            // Fill docking makes the canvas size follow the 800x500 client area, so dot positions
            // and pixel counts depend on that size.
            Map.Dock = DockStyle.Fill;
            Map.DocSelected += (s, e) => Events.Add(e);
            Host.ClientSize = new Size(800, 500);
            Host.Controls.Add(Map);
            // The form is shown and messages are pumped so the map's child controls exist and are
            // laid out before any test reads their sizes or paints.
            Host.Show();
            Application.DoEvents();
        }
        /// <summary>
        /// Disposing the form also disposes the map it hosts; the recursive delete removes all
        /// written inputs, legends, pictures and saved maps.
        /// </summary>
        public void Dispose() { Host.Dispose(); Directory.Delete(Dir, true); }

        private string Put(string FNm, string Text) {
            // FNm may hold subfolders, such as "in/sport/football.txt", so the parent directory is
            // created before writing; the full path is returned.
            string Path_ = Path.Combine(Dir, FNm);
            Directory.CreateDirectory(Path.GetDirectoryName(Path_));
            File.WriteAllText(Path_, Text);
            return Path_;
        }
        /// <summary>
        /// Searches all descendants of the map and takes the first control with that name; a
        /// missing name throws on the index and a different type throws on the cast.
        /// </summary>
        private T Ctl<T>(string Nm) where T : Control { return (T)Map.Controls.Find(Nm, true)[0]; }
        /// <summary>
        /// The label text is split on colons and commas and the second piece is parsed; for a text
        /// such as "X:7,Y" the pieces are "X", "7" and "Y", giving 7.
        /// </summary>
        private int MapId() { return Int32.Parse(Ctl<Label>("lblVizMapId").Text.Split(':', ',')[1]); }
        private List<string> Titles() {
            // Titles are listed in document-id order, from 0 to GetDocs minus one, so list
            // comparisons also check the order.
            return Enumerable.Range(0, DocAtlasLib.GetDocs(MapId())).Select(DId => DocAtlasLib.GetDocTitle(MapId(), DId)).ToList();
        }
        private List<string> Cats() {
            return Ctl<ComboBox>("cbCategory").Items.Cast<object>().Select(Obj => Obj.ToString()).ToList();
        }
        /// <summary>Answers the next parser dialog: Set fills it, then it closes with Result.</summary>
        private void Answer(DialogResult Result, Action<Form> Set = null) {
            // This is the Windows Forms timer, whose Tick runs on the UI thread, so it fires
            // inside the dialog's modal message loop while the load call waits.
            Timer Tm = new Timer { Interval = 20 };
            Tm.Tick += (s, e) => {
                frmParserParams Dlg = Application.OpenForms.OfType<frmParserParams>().FirstOrDefault();
                // Ticks that arrive before the dialog opens do nothing, so polling continues every
                // 20 ms until the dialog exists; Answer must therefore be called before the load
                // that opens it.
                if (Dlg == null) return;
                // The timer is disposed on the first tick that finds the dialog, so it answers
                // exactly one dialog; each later load needs its own Answer.
                Tm.Dispose();
                if (Set != null) Set(Dlg);
                // Setting DialogResult on a modal form closes it, and the map's ShowDialog call
                // returns this value.
                Dlg.DialogResult = Result;
            };
            Tm.Start();
        }
        private static void SetBox(Form Dlg, string Nm, object Val) {
            Control Box = Dlg.Controls.Find(Nm, true)[0];
            // Val is a combo item index or a spinner value, cast to int in both branches; any
            // other control type makes the cast throw.
            if (Box is ComboBox) ((ComboBox)Box).SelectedIndex = (int)Val; else ((NumericUpDown)Box).Value = (int)Val;
        }
        private void NewFromXml(Action<string> NewFrom) {
            // Four documents with three distinct dates; two share a date, and the fourth has two
            // authors, which gives the author and frame counts asserted later.
            string FNm = Put("docs.xml", "<docs>" +
                "<doc date='2020-01-05' url='http://example.org/a'><title>Football final</title><author>Ann</author><cat>sport</cat><body>The football team won the final match.</body></doc>" +
                "<doc date='2020-01-05' url='https://example.org/b'><title>Chip news</title><author>Bob</author><cat>tech</cat><body>The new computer chip runs software.</body></doc>" +
                "<doc date='2020-02-10' url='file:///etc/passwd'><title>Tennis open</title><author>Ann</author><cat>sport</cat><body>Tennis players win the match.</body></doc>" +
                "<doc date='2019-12-01' url=''><title>Code review</title><author>Bob</author><author>Ann</author><cat>tech</cat><body>Programmers review software code.</body></doc>" +
                "</docs>");
            // The dialog is accepted unchanged, so the loader passed in runs with the default
            // parser settings.
            Answer(DialogResult.OK);
            NewFrom(FNm);
        }
        private void NewFromLines() {
            // Each line holds a title, optional !category tags, then words; five documents in all,
            // where the second has two tags and the last has none.
            string FNm = Put("lines.txt", "Goal !sport The striker scored a goal in the football match\n" +
                "Serve !sport !tennis The tennis serve wins the match point on the computer screen\n" +
                "Chip !tech The computer chip runs software fast\nCode !tech Programmers write software code for the garden robot\nGarden Roses and tulips grow in the spring garden\n");
            Answer(DialogResult.OK);
            Map.NewFromLnDoc(FNm);
        }
        private void Mouse(string OnNm, MouseButtons Button, int X, int Y, int Delta = 0) {
            // Runs the canvas's protected handler by name as if the control had received that
            // event; the click count is 1, and Delta matters only for the wheel.
            typeof(Control).GetMethod(OnNm, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Ctl<PictureBox>("pbCanvas"), new object[] { new MouseEventArgs(Button, 1, X, Y, Delta) });
        }
        private void Drag(Rectangle Rect) {
            // Press at the top-left corner, then a single move and the release at the bottom-right
            // corner, is enough for the map to take the rectangle.
            Mouse("OnMouseDown", MouseButtons.Left, Rect.Left, Rect.Top);
            Mouse("OnMouseMove", MouseButtons.Left, Rect.Right, Rect.Bottom);
            Mouse("OnMouseUp", MouseButtons.Left, Rect.Right, Rect.Bottom);
        }
        /// <summary>The canvas as its Paint handler draws it.</summary>
        private Bitmap Snapshot() {
            PictureBox Canvas = Ctl<PictureBox>("pbCanvas");
            Bitmap Bmp = new Bitmap(Canvas.Width, Canvas.Height);
            // OnPaint is called with the bitmap's Graphics and a clip covering the whole bitmap,
            // so pixels are checked without a screen capture.
            using (Graphics G = Graphics.FromImage(Bmp))
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Canvas, new object[] { new PaintEventArgs(G, new Rectangle(Point.Empty, Bmp.Size)) });
            return Bmp;
        }
        private static int Count(Bitmap Bmp, Func<Color, bool> Pred) {
            int Pixels = 0;
            for (int X = 0; X < Bmp.Width; X++) for (int Y = 0; Y < Bmp.Height; Y++) if (Pred(Bmp.GetPixel(X, Y))) Pixels++;
            return Pixels;
        }
        /// <summary>
        /// All three channels below 100 are counted as text pixels, so more or larger names raise
        /// the count.
        /// </summary>
        private static bool Dark(Color C) { return C.R < 100 && C.G < 100 && C.B < 100; }
        /// <summary>Middles of the drawn points (navy or red dots).</summary>
        private List<Point> Dots() {
            List<Point> DotV = new List<Point>();
            using (Bitmap Bmp = Snapshot())
                for (int X = 0; X < Bmp.Width; X++) for (int Y = 0; Y < Bmp.Height; Y++) {
                    Color C = Bmp.GetPixel(X, Y);
                    // Columns are scanned left to right and each from top down. The first navy or
                    // red pixel starts a dot, and any later match within 8 px of a stored point on
                    // both axes belongs to that dot.
                    if ((C.ToArgb() == Color.Navy.ToArgb() || C.ToArgb() == Color.Red.ToArgb()) && !DotV.Any(P => Math.Abs(P.X - X) < 8 && Math.Abs(P.Y - Y) < 8))
                        DotV.Add(new Point(X + 2, Y + 2));
                }
            // Points come out in scan order, so comparing two lists also compares where the dots
            // lie.
            return DotV;
        }
        private string Legend(int Width, int Height) {
            string FNm = Path.Combine(Dir, "legend.txt");
            // Legend writes one line per grid cell, "row column: words", into the same file each
            // time; a 2x3 grid gives six lines.
            Map.SaveToLegend(FNm, Width, Height);
            return File.ReadAllText(FNm);
        }

        [Fact]
        public void FolderAfterDialog_CancelKeepsMap() {
            Put("in/top.txt", "A note about computers and football matches.");
            // The .pdf file is not loaded, and only the subfolders' names become categories, as
            // the first assertions show.
            Put("in/skip.pdf", "not a document");
            Put("in/sport/football.txt", "The football team won the league match.");
            Put("in/sport/tennis.html", "<html><body><p>Tennis players &amp; coaches train the serve.</p></body></html>");
            Put("in/tech/computer.htm", "The computer processor runs software programs.");
            Answer(DialogResult.OK);
            // The recursive load takes titles from file names and categories from subfolder names.
            Map.NewFromHtml(Path.Combine(Dir, "in"), true);
            Assert.Equal(new[] { "computer.htm", "football.txt", "tennis.html", "top.txt" }, Titles().OrderBy(T => T));
            Assert.Equal(new[] { "sport", "tech" }, Cats());
            int OldMapId = MapId();
            Answer(DialogResult.Cancel);
            // After a cancelled dialog the map id is unchanged, so the previous map stays loaded.
            Map.NewFromHtml(Path.Combine(Dir, "in"), false);
            Assert.Equal(OldMapId, MapId());
            Answer(DialogResult.OK);
            // A non-recursive load takes only the top file and yields no categories.
            Map.NewFromHtml(Path.Combine(Dir, "in"), false);
            Assert.Equal(new[] { "top.txt" }, Titles());
            Assert.Empty(Cats());
        }

        [Fact]
        public void LineDocuments_ParserChoicesChangeTheWords() {
            string FNm = Put("one.txt", "D1 !sport !tech the the running runs run big data big data big data\n");
            // With these choices "the" is dropped, and "big data", which occurs three times,
            // reaches the minimum n-gram frequency of 3 and becomes a term.
            Answer(DialogResult.OK, Dlg => { SetBox(Dlg, "cbSwSetType", 0); SetBox(Dlg, "cbStemmerType", 0); SetBox(Dlg, "nudMxNGramLen", 2); SetBox(Dlg, "nudMnNGramFq", 3); });
            Map.NewFromLnDoc(FNm);
            Assert.Equal(new[] { "D1" }, Titles());
            Assert.Equal(new[] { "sport", "tech" }, Cats());
            Assert.Equal("0 0: running, big, data, big data\n", Legend(1, 1));
            // With the other stop-word set and stemmer and a maximum length of 1, "the" stays, no
            // two-word term appears, and "running" and "runs" are separate words.
            Answer(DialogResult.OK, Dlg => { SetBox(Dlg, "cbSwSetType", 1); SetBox(Dlg, "cbStemmerType", 1); SetBox(Dlg, "nudMxNGramLen", 1); });
            Map.NewFromLnDoc(FNm);
            Assert.Equal("0 0: big, data, the, running, runs\n", Legend(1, 1));
        }

        [Fact]
        public void XmlKinds_DynamicFramesMove() {
            NewFromXml(Map.NewFromXmlStaticDoc);
            Assert.Equal(4, Titles().Count);
            Assert.Equal(1, DocAtlasLib.GetFrames(MapId()));
            // A static map has a single frame, so the frame panel stays collapsed.
            Assert.True(Ctl<SplitContainer>("splitContainer2").Panel2Collapsed);
            NewFromXml(Map.NewFromXmlStaticAuthor);
            Assert.Equal(new[] { "Ann", "Bob" }, Titles().OrderBy(T => T));
            NewFromXml(Map.NewFromXmlDynamicAuthor);
            // Five points over three frames fits one point per author on each date: two, two and
            // one.
            Assert.Equal(5, Titles().Count);
            Assert.Equal(3, DocAtlasLib.GetFrames(MapId()));
            // Set before the dynamic load so that the frame panel opens when it finishes.
            Map.ShowFrames = true;
            NewFromXml(Map.NewFromXmlDynamicDoc);
            Assert.False(Ctl<SplitContainer>("splitContainer2").Panel2Collapsed);
            Assert.Equal("2019-12-01", Ctl<Label>("lblFrameNm").Text);
            // The last frame holds only the document dated 2020-02-10, so a single dot is drawn.
            Ctl<HScrollBar>("sbFrameN").Value = 2;
            Assert.Equal("2020-02-10", Ctl<Label>("lblFrameNm").Text);
            Assert.Equal(2, DocAtlasLib.GetFrameN(MapId()));
            Assert.Single(Dots());
        }

        [Fact]
        public void BowFile() {
            // Tab-separated fields: title, category, body and weighted terms. NewFromBow opens no
            // dialog, and "football match" is kept as one two-word term.
            string FNm = Put("docs.bow", "goal\tsport\tA goal in the match\tgoal:0.5 football match:0.9\n" +
                "chip\ttech\tA computer chip\tchip:0.9 computer:0.4\ncode\ttech\tSoftware code\tsoftware:0.7 code:0.7\n");
            Map.NewFromBow(FNm);
            Assert.Equal(new[] { "goal", "chip", "code" }, Titles());
            Assert.Equal(new[] { "sport", "tech" }, Cats());
            Assert.Contains("football match", Legend(1, 1));
        }

        [Fact]
        public void CollectionBuiltInCode() {
            int BowId = Map.NewBowDocBs(false, false);
            string[] WordV = { "apple", "pear", "engine", "wheel" };
            // Word ids 0 to 3 are given explicitly and later referenced by the sparse vectors.
            for (int WId = 0; WId < WordV.Length; WId++) Assert.True(Map.AddWordStr(BowId, WordV[WId], WId));
            foreach (string Title in new[] { "fruit", "car" }) {
                int SpVId = Map.GenDocSpV();
                // "fruit" gets words 0 and 1 and "car" gets words 2 and 3, with weights 1.0 and
                // 0.5.
                Map.AddDocSpVVal(SpVId, Title == "fruit" ? 0 : 2, 1.0);
                Map.AddDocSpVVal(SpVId, Title == "fruit" ? 1 : 3, 0.5);
                Map.AddDocSpV(BowId, Title, SpVId);
            }
            Map.NewFromBowId(BowId);
            Assert.Equal(new[] { "fruit", "car" }, Titles());
            Assert.Equal("0 0: apple, engine, pear, wheel\n", Legend(1, 1));
            // A second base is filled from HTML; AddHtmlDoc returns the document ids 0 and 1 in
            // order of addition.
            int KwBowId = Map.NewBowDocBs(true, true);
            Assert.Equal(0, Map.AddHtmlDoc(KwBowId, "fruit", "<b>Oranges</b> and oranges"));
            Assert.Equal(1, Map.AddHtmlDoc(KwBowId, "car", "the motors"));
            // With the keyword base given, the legend lists its words instead: lower-cased,
            // without tags, and without "and" or "the".
            Map.NewFromBowId(BowId, KwBowId);
            Assert.Equal(new[] { "fruit", "car" }, Titles());
            Assert.Equal("0 0: oranges, motors\n", Legend(1, 1));
        }

        [Fact]
        public void SaveAndLoadVizMap() {
            NewFromXml(Map.NewFromXmlDynamicDoc);
            List<string> TitleV = Titles();
            string FNm = Path.Combine(Dir, "map.vizmap");
            Map.SaveToVizMap(FNm);
            // Loading the saved file must restore titles, categories and the date-ordered frame
            // names.
            Map.LoadFromVizMap(FNm);
            Assert.Equal(TitleV, Titles());
            Assert.Equal(new[] { "sport", "tech" }, Cats());
            Assert.Equal(new[] { "2019-12-01", "2020-01-05", "2020-02-10" },
                Enumerable.Range(0, DocAtlasLib.GetFrames(MapId())).Select(FrameN => DocAtlasLib.GetFrameNm(MapId(), FrameN)));
        }

        [Fact]
        public void SaveVrmlPicturesLegend() {
            NewFromLines();
            Map.SaveToVrml(Path.Combine(Dir, "map.wrl"));
            string Vrml = File.ReadAllText(Path.Combine(Dir, "map.wrl"));
            Assert.StartsWith("#VRML V2.0 utf8", Vrml);
            // One sphere per document; splitting on "Sphere" gives one more piece than there are
            // occurrences.
            Assert.Equal(5, Vrml.Split(new[] { "Sphere" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("\"Garden\"", Vrml);
            Map.SaveToBmp(Path.Combine(Dir, "map.bmp"), 320, 200, 2, 2);
            Map.SaveToJpg(Path.Combine(Dir, "map.jpg"), 300, 210, 2, 2);
            Map.SaveToTiff(Path.Combine(Dir, "map.tif"), 310, 220, 2, 2);
            foreach (var Pic in new[] { new { FNm = "map.bmp", Fmt = ImageFormat.Bmp, W = 320, H = 200 },
                new { FNm = "map.jpg", Fmt = ImageFormat.Jpeg, W = 300, H = 210 }, new { FNm = "map.tif", Fmt = ImageFormat.Tiff, W = 310, H = 220 } })
                using (Image Img = Image.FromFile(Path.Combine(Dir, Pic.FNm))) {
                    // Each picture must have exactly the requested pixel size and the matching
                    // encoder format.
                    Assert.Equal(new Size(Pic.W, Pic.H), Img.Size);
                    Assert.Equal(Pic.Fmt.Guid, Img.RawFormat.Guid);
                }
            string[] CellV = Legend(2, 3).TrimEnd('\n').Split('\n');
            Assert.Equal(6, CellV.Length);
            Assert.Contains(CellV, Cell => Cell.Contains("garden"));
        }

        [Fact]
        public void Painting() {
            NewFromLines();
            // Names, keywords and the magnifier are turned off so that only dots are drawn, which
            // gives a baseline for the dark-pixel count.
            foreach (string Nm in new[] { "cbShowPointNm", "cbShowKeyWd", "cbShowMgGlass" }) Ctl<CheckBox>(Nm).Checked = false;
            Assert.Equal(5, Dots().Count);
            int Plain = Count(Snapshot(), Dark);
            Ctl<CheckBox>("cbShowPointNm").Checked = true;
            Assert.True(Map.ShowPointNm);
            int Names = Count(Snapshot(), Dark);
            Assert.True(Names > Plain);
            Ctl<NumericUpDown>("nudPointFontSize").Value = 20;
            int BigNames = Count(Snapshot(), Dark);
            Assert.True(BigNames > Names);
            // The track bar's top value of 100 sets a threshold of 1.0, which hides some names and
            // lowers the dark count.
            Ctl<TrackBar>("tbPointWgtThreshold").Value = 100;
            Assert.Equal(1.0, Map.PointWgtThreshold);
            Assert.True(Count(Snapshot(), Dark) < BigNames);
            Ctl<CheckBox>("cbShowPointNm").Checked = false;
            Ctl<CheckBox>("cbShowKeyWd").Checked = true;
            // Keywords are drawn in dark gray, so at least one such pixel appears.
            Assert.True(Count(Snapshot(), C => C.ToArgb() == Color.DarkGray.ToArgb()) > 0);
            Ctl<ComboBox>("cbCategory").SelectedIndex = 1;
            // Choosing a category paints its two documents red; the check reads the first pixel of
            // each dot.
            Assert.Equal(2, Dots().Count(P => Snapshot().GetPixel(P.X - 2, P.Y - 2).ToArgb() == Color.Red.ToArgb()));
            Ctl<CheckBox>("cbShowMgGlass").Checked = true;
            Point Dot = Dots()[0];
            // The enter event comes before the move so the magnifier is active when the pointer
            // reaches the dot.
            Mouse("OnMouseEnter", MouseButtons.None, 0, 0);
            Mouse("OnMouseMove", MouseButtons.None, Dot.X, Dot.Y);
            Assert.True(Count(Snapshot(), C => C.ToArgb() == Color.LightYellow.ToArgb()) > 0);
        }

        [Fact]
        public void ZoomModeDragWheelClick() {
            Map.ShowSelDocInfo = true;
            Map.ShowControlPanel = true;
            NewFromXml(Map.NewFromXmlStaticDoc);
            List<Point> DotV = Dots();
            Assert.Equal(4, DotV.Count);
            // In the default mode, a 10x10 drag around one dot zooms in until only that dot is
            // visible.
            Drag(new Rectangle(DotV[0].X - 5, DotV[0].Y - 5, 10, 10));
            Assert.Single(Dots());
            ContextMenuStrip Menu = Ctl<PictureBox>("pbCanvas").ContextMenuStrip;
            // One zoom-out step returns exactly to the original view.
            Menu.Items["mnuContextZoomOut"].PerformClick();
            Assert.Equal(DotV, Dots());
            // A wheel delta of 120 changes the view, so the dots move.
            Mouse("OnMouseWheel", MouseButtons.None, 0, 0, 120);
            Assert.NotEqual(DotV, Dots());
            Menu.Items["mnuContextShowAll"].PerformClick();
            Assert.Equal(DotV, Dots());
            // Dots are clicked until one reports "Chip news"; the assertions below rely on that
            // selection and the event it raised.
            Assert.Contains(DotV, P => Hit(P) == "Chip news");
            Assert.Equal("Chip news", Ctl<TextBox>("txtSelPointNm").Text);
            Assert.Equal("The new computer chip runs software.", Events.Last().DocV.Single().Body);
            Assert.Equal("https://example.org/b", Events.Last().DocV.Single().Url);
            Assert.True(Ctl<LinkLabel>("lblSelDocLink").Visible);
        }
        private string Hit(Point P) {
            Mouse("OnMouseDown", MouseButtons.Left, P.X, P.Y);
            // The list is cleared after the press, so only events raised by the release count;
            // null means the click selected nothing.
            Events.Clear();
            Mouse("OnMouseUp", MouseButtons.Left, P.X, P.Y);
            return Events.Count > 0 ? Events.Last().DocV.Single().Title : null;
        }

        [Fact]
        public void SelectModeDragAndUnselectAll() {
            NewFromLines();
            Map.Mode = VizMapMode.SelectMode;
            PictureBox Canvas = Ctl<PictureBox>("pbCanvas");
            // A select-mode drag over the whole canvas selects every document, and the event lists
            // them in document-id order.
            Drag(new Rectangle(0, 0, Canvas.Width - 1, Canvas.Height - 1));
            Assert.Equal(new[] { "Goal", "Serve", "Chip", "Code", "Garden" }, Events.Last().DocV.Select(D => D.Title));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Events.Last().DocV.Select(D => D.DId));
            // With more than one document selected, the selected-name box stays empty.
            Assert.Equal("", Ctl<TextBox>("txtSelPointNm").Text);
            Canvas.ContextMenuStrip.Items["mnuContextUnselectAll"].PerformClick();
            // Unselect-all raises an event with an empty list and removes every lime-green
            // highlight.
            Assert.Empty(Events.Last().DocV);
            Assert.Equal(0, Count(Snapshot(), C => C.ToArgb() == Color.LimeGreen.ToArgb()));
        }

        [Fact]
        public void SelectDocShowsItsFrame_UnselectAll() {
            NewFromXml(Map.NewFromXmlDynamicDoc);
            int DId = Titles().IndexOf("Tennis open");
            // Selecting a document in another frame moves the frame scroll bar and label to that
            // document's date.
            Map.SelectDoc(DId);
            Assert.Equal("2020-02-10", Ctl<Label>("lblFrameNm").Text);
            Assert.Equal(2, Ctl<HScrollBar>("sbFrameN").Value);
            Assert.True(Count(Snapshot(), C => C.ToArgb() == Color.LimeGreen.ToArgb()) > 0);
            Map.UnselectAll();
            Assert.Equal(0, Count(Snapshot(), C => C.ToArgb() == Color.LimeGreen.ToArgb()));
        }

        [Fact]
        public void ShowPropertiesHideAndShowGroups() {
            Map.ShowMapProperties = true; Map.ShowLadscapesAndQueries = true; Map.ShowThresholds = false; Map.ShowSelDocInfo = true;
            Map.ShowControlPanel = true;
            Assert.False(Ctl<SplitContainer>("splitContainer1").Panel1Collapsed);
            Assert.True(Ctl<GroupBox>("gbLandscapes").Visible);
            Assert.False(Ctl<GroupBox>("gbThresholds").Visible);
            Assert.True(Ctl<GroupBox>("gbSelDocInfo").Visible);
            Map.ShowThresholds = true;
            Assert.True(Ctl<GroupBox>("gbThresholds").Visible);
            NewFromXml(Map.NewFromXmlStaticAuthor);
            Assert.True(Ctl<GroupBox>("gbLandscapes").Visible);
            // Empty category fields leave no categories, so the landscapes group is hidden; the
            // author map before it had categories and kept it.
            Map.NewFromBow(Put("nocat.bow", "a\t\tbody\tx:1\nb\t\tbody\ty:1\n"));
            Assert.False(Ctl<GroupBox>("gbLandscapes").Visible);
            Map.ShowMapProperties = false;
            Assert.False(Ctl<GroupBox>("gbMapProperties").Visible);
            Map.ShowControlPanel = false;
            Assert.True(Ctl<SplitContainer>("splitContainer1").Panel1Collapsed);
        }

        [Fact]
        public void NoMapCallsDoNothing_BigMapStartsWithoutNames() {
            // With no map loaded these calls return without writing any file, and the canvas stays
            // hidden.
            Map.UnselectAll();
            Map.SelectDoc(0);
            Map.SaveToBmp(Path.Combine(Dir, "none.bmp"), 10, 10, 1, 1);
            Map.SaveToVizMap(Path.Combine(Dir, "none.vizmap"));
            Assert.Empty(Directory.GetFiles(Dir));
            Assert.False(Ctl<PictureBox>("pbCanvas").Visible);
            Answer(DialogResult.OK);
            // 201 documents, titled "D0" to "D200", each with one word "word" plus n mod 7; at
            // this size the map starts with point names off.
            Map.NewFromLnDoc(Put("big.txt", String.Join("\n", Enumerable.Range(0, 201).Select(N => "D" + N + " word" + N % 7))));
            Assert.False(Map.ShowPointNm);
            Assert.True(Ctl<PictureBox>("pbCanvas").Visible);
        }
    }
}
