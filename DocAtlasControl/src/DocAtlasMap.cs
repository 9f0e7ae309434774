/*
 * A Windows Forms user control that displays a document map held by DocAtlasLib and referred to by
 * an integer handle in VizMapId, where -1 means no map is loaded. The public NewFrom* and
 * LoadFromVizMap methods get a new handle, some of them after a parser-parameters dialog.
 * ResetVizMap then brings the mode, the category list, the frame bar and the panel layout in line
 * with that map. Display properties store a value and repaint, and Canvas_Paint passes those
 * values to the library. Mouse input on the canvas goes to the library, and when the left button
 * is released the selection is read back, shown in the side panel and raised through DocSelected.
 */
namespace DocAtlasControl {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using NetDocAtlasLib;

    /// <summary>
    /// Other code reaches the map only through the handle in VizMapId, which every DocAtlasLib call
    /// here receives as its first argument.
    /// </summary>
    public class DocAtlasMap : System.Windows.Forms.UserControl {
        /// <summary>
        /// Set only through the VizMapId property, so the debug label and the canvas visibility
        /// change with it.
        /// </summary>
        private int _VizMapId;
        /// <summary>
        /// Both the VizMapId and PointWgtThreshold setters call this, so the label shows the latest
        /// value of each; for example handle 3 with threshold 0.25 reads "VizMapId: 3, Threshold:
        /// 0.25".
        /// </summary>
        private void UpdateDebug() {
            lblVizMapId.Text = String.Format("VizMapId: {0}, Threshold: {1}",
                VizMapId, PointWgtThreshold);
        }
        private int VizMapId {
            get { return _VizMapId; }
            set {
                _VizMapId = value;
                UpdateDebug();
                // The canvas is hidden while no map is loaded, so it raises no mouse or
                // context-menu events then; the handlers below pass VizMapId to the library
                // without checking it.
                pbCanvas.Visible = (VizMapId != -1);
            }
        }
        /// <summary>
        /// These flags start false, but the panels keep their designer layout until a Show* setter
        /// or ResetVizMap first calls AdjustShow.
        /// </summary>
        private bool ShowControlPanelP;
        private bool ShowMapPropertiesP;
        private bool ShowLadscapesAndQueriesP;
        private bool ShowThresholdsP;
        private bool ShowSelDocInfoP;
        private bool ShowFramesP;
        /// <summary>
        /// With a map loaded, the categories group appears only if the map has at least one
        /// category. With no map it follows the flag alone. The frame bar of a loaded map is set by
        /// ResetFrames, which reads ShowFrames.
        /// </summary>
        private void AdjustShow() {
            // ResetFrames queries the library with VizMapId, so it is skipped while no map is
            // loaded.
            if (VizMapId != -1) ResetFrames();
            if (ShowControlPanel && (VizMapId != -1)) {
                splitContainer1.Panel1Collapsed = false;
                gbMapProperties.Visible = ShowMapProperties;
                // GetCats is asked again on every call, so the count comes from the library each
                // time and is not cached.
                gbLandscapes.Visible = ShowLadscapesAndQueries && (DocAtlasLib.GetCats(VizMapId) > 0);
                gbThresholds.Visible = ShowThresholds;
                gbSelDocInfo.Visible = ShowSelDocInfo;
                return;
            } else if (ShowControlPanel) {
                splitContainer1.Panel1Collapsed = false;
                gbMapProperties.Visible = ShowMapProperties;
                gbLandscapes.Visible = ShowLadscapesAndQueries;
                gbThresholds.Visible = ShowThresholds;
                gbSelDocInfo.Visible = ShowSelDocInfo; 
                return;
            } else {
                // gbMapProperties sits above the canvas in splitContainer2, not in this panel, so
                // collapsing the panel leaves it as it was last set.
                splitContainer1.Panel1Collapsed = true;
                return;
            }
        }

        /// <summary>
        /// Each Show* setter stores its flag and calls AdjustShow, so the layout reflects all flags
        /// whatever order they are set in.
        /// </summary>
        public bool ShowControlPanel {
            get { return ShowControlPanelP; }
            set { ShowControlPanelP = value; AdjustShow(); }
        }
        public bool ShowMapProperties {
            get { return ShowMapPropertiesP; }
            set { ShowMapPropertiesP = value; AdjustShow(); }
        }
        public bool ShowLadscapesAndQueries {
            get { return ShowLadscapesAndQueriesP; }
            set { ShowLadscapesAndQueriesP = value; AdjustShow(); }
        }
        public bool ShowThresholds {
            get { return ShowThresholdsP; }
            set { ShowThresholdsP = value; AdjustShow(); }
        }
        public bool ShowSelDocInfo {
            get { return ShowSelDocInfoP; }
            set { ShowSelDocInfoP = value; AdjustShow(); }
        }
        public bool ShowFrames {
            get { return ShowFramesP; }
            set { ShowFramesP = value; AdjustShow(); }
        }

        private VizMapMode _Mode;
        /// <summary>
        /// Setting Mode before a map is loaded only changes the context menu; ResetVizMap applies
        /// the stored mode to the library once a handle exists.
        /// </summary>
        public VizMapMode Mode {
            get { return _Mode; }
            set {
                _Mode = value;
                ResetVizMapMode();
            }
        }
        private bool _ShowDebugP;
        public bool ShowDebugP {
            get { return _ShowDebugP; }
            set {
                _ShowDebugP = value;
                lblVizMapId.Visible = value;
            }
        }

        private bool _ShowPointNm;
        /// <summary>
        /// Writing the checkbox raises CheckedChanged, which sets this property again with the same
        /// value; the second write leaves Checked unchanged, so the round trip stops there.
        /// </summary>
        public bool ShowPointNm {
            get { return _ShowPointNm; }
            set {
                _ShowPointNm = value;
                cbShowPointNm.Checked = value;
                pbCanvas.Refresh();
            }
        }
        private int _PointFontSize;
        /// <summary>
        /// This setter does not update nudPointFontSize; the constructor copies the value into that
        /// control once.
        /// </summary>
        public int PointFontSize {
            get { return _PointFontSize; }
            set {
                _PointFontSize = value;
                pbCanvas.Refresh();
            }
        }
        private int _PointNmFontScale;
        public int PointNmFontScale {
            get { return _PointNmFontScale; }
            set {
                _PointNmFontScale = value;
                pbCanvas.Refresh();
            }
        }
        private double _PointWgtThreshold;
        /// <summary>
        /// Held as a fraction, while the track bar holds an integer from 0 to 100;
        /// tbPointWgtThreshold_ValueChanged divides by 100, so a bar value of 90 gives 0.9.
        /// </summary>
        public double PointWgtThreshold {
            get { return _PointWgtThreshold; }
            set {
                _PointWgtThreshold = value;
                UpdateDebug();
                pbCanvas.Refresh();
            }
        }

        private bool _ShowKeyWdNm;
        public bool ShowKeyWdNm {
            get { return _ShowKeyWdNm; }
            set {
                _ShowKeyWdNm = value;
                cbShowKeyWd.Checked = value;
                pbCanvas.Refresh();
            }
        }
        private int _KeyWdFontSize;
        public int KeyWdFontSize {
            get { return _KeyWdFontSize; }
            set {
                _KeyWdFontSize = value;
                pbCanvas.Refresh();
            }
        }

        private bool _ShowMgGlass;
        public bool ShowMgGlass {
            get { return _ShowMgGlass; }
            set {
                _ShowMgGlass = value;
                cbShowMgGlass.Checked = value;
                pbCanvas.Refresh();
            }
        }
        private int _MgGlassKeyWds;
        public int MgGlassKeyWds {
            get { return _MgGlassKeyWds; }
            set {
                _MgGlassKeyWds = value;
                pbCanvas.Refresh();
            }
        }

        /// <summary>
        /// Backing delegate for the DocSelected event; it is null while no handler is attached, so
        /// each raise site checks it first.
        /// </summary>
        private DocSelectedEventHandler OnDocSelected;

        public DocAtlasMap() {
            // Runs first because the property setters below write to controls that it creates.
            InitializeComponent();
            // Comes before Mode is set: the field otherwise starts at 0, and ResetVizMapMode would
            // then call SetZoomMode with handle 0.
            VizMapId = -1;
            ShowDebugP = true;
            // The designer leaves cbShowPointNm unchecked, so this setter checks it, and
            // CheckedChanged writes true back once.
            ShowPointNm = true;
            PointFontSize = 10;
            PointNmFontScale = 2;
            PointWgtThreshold = 0.0;
            ShowKeyWdNm = true;
            KeyWdFontSize = 10;
            ShowMgGlass = true;
            MgGlassKeyWds = 10;
            Mode = VizMapMode.ZoomMode;

            // The checkboxes already match after the setters above; the nud values equal the
            // designer values of 10, so writing them raises no ValueChanged.
            cbShowPointNm.Checked = ShowPointNm;
            cbShowKeyWd.Checked = ShowKeyWdNm;
            cbShowMgGlass.Checked = ShowMgGlass;
            nudPointFontSize.Value = PointFontSize;
            nudKeyWdFontSize.Value = KeyWdFontSize;
            // Math.Round(100 * 0.0) gives 0, which replaces the designer value of 90; the
            // resulting ValueChanged sets PointWgtThreshold to 0 / 100.0, the value it already
            // holds.
            tbPointWgtThreshold.Value = (int)Math.Round(100 * PointWgtThreshold);
        }

        /// <summary>
        /// The library is told the mode only when a map exists, but the Unselect all menu item is
        /// shown or hidden in both cases, so it appears only outside zoom mode.
        /// </summary>
        private void ResetVizMapMode() {
            if (_Mode == VizMapMode.ZoomMode) {
                if (VizMapId != -1) DocAtlasLib.SetZoomMode(VizMapId);
                mnuContextUnselectAll.Visible = false;
            } else {
                if (VizMapId != -1) DocAtlasLib.SetSelectMode(VizMapId);
                mnuContextUnselectAll.Visible = true;
            }
        }
        /// <summary>
        /// Rebuilds the combo from category index 0 to GetCats - 1 and selects the first entry,
        /// which raises SelectedIndexChanged and repaints; with no categories the combo stays empty
        /// and painting uses category -1.
        /// </summary>
        private void ResetCats() {
            cbCategory.Items.Clear();
            for (int CatN = 0; CatN < DocAtlasLib.GetCats(VizMapId); CatN++) {
                string CatNm = DocAtlasLib.GetCatNm(VizMapId, CatN);
                cbCategory.Items.Add(CatNm);
            }
            if (cbCategory.Items.Count > 0) cbCategory.SelectedIndex = 0;
        }
        /// <summary>
        /// Maximum is set before Value because a scroll bar rejects a Value outside
        /// Minimum..Maximum. Setting Value raises sbFrameN_ValueChanged, which calls back into this
        /// method. The second pass finds Value unchanged, so no further event fires. The frame bar
        /// stays collapsed for a map with one frame or none, and while ShowFrames is off.
        /// </summary>
        private void ResetFrames() {
            // A map with 1 frame gives GetFrames 1, so the bar collapses even when ShowFrames is
            // on.
            splitContainer2.Panel2Collapsed = !ShowFrames || (DocAtlasLib.GetFrames(VizMapId) <= 1);
            // A scroll bar's highest value a user can reach is Maximum - LargeChange + 1; with the
            // designer's LargeChange of 1 that equals Maximum, so 3 frames give Maximum 2 and
            // positions 0 to 2.
            sbFrameN.Maximum = DocAtlasLib.GetFrames(VizMapId) - 1;
            sbFrameN.Value = DocAtlasLib.GetFrameN(VizMapId);
            lblFrameNm.Text = DocAtlasLib.GetFrameNm(VizMapId, sbFrameN.Value);
        }
        /// <summary>
        /// Runs after every new handle; ResetCats comes before AdjustShow, which tests the category
        /// count, and AdjustShow calls ResetFrames a second time.
        /// </summary>
        private void ResetVizMap() {
            // Unchecking the box sets ShowPointNm to false through CheckedChanged; a map of 200
            // documents or fewer leaves the current choice as it is.
            if (DocAtlasLib.GetDocs(VizMapId) > 200) cbShowPointNm.Checked = false;
            ResetVizMapMode();
            ResetCats();
            ResetFrames();
            AdjustShow();
        }

        public void NewFromBow(string BowFNm) {
            VizMapId = DocAtlasLib.NewFromBow(BowFNm);
            ResetVizMap();
        }
        /// <summary>
        /// The parser dialog supplies the stop-word set, stemmer and n-gram settings; if it is
        /// cancelled, the current map and handle stay as they were. The dialog is disposed in both
        /// cases.
        /// </summary>
        public void NewFromHtml(string HtmlPath, bool RecursiveP) {
            frmParserParams dlg = new frmParserParams();
            if (dlg.ShowDialog() == DialogResult.OK) {
                VizMapId = DocAtlasLib.NewFromHtml(
                    HtmlPath, RecursiveP, dlg.GenSwSet(), dlg.StemmerType,
                    dlg.MxNGramLen, dlg.MnNGramFq);
                ResetVizMap();
            }
            dlg.Dispose();
        }
        public void NewFromLnDoc(string NmLineDocFNm) {
            frmParserParams dlg = new frmParserParams();
            if (dlg.ShowDialog() == DialogResult.OK) {
                VizMapId = DocAtlasLib.NewFromLnDoc(
                    NmLineDocFNm, dlg.GenSwSet(), dlg.StemmerType,
                    dlg.MxNGramLen, dlg.MnNGramFq);
                ResetVizMap();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// The four XML loaders differ only in the XML type value they get from DocAtlasLib and
        /// pass to NewFromXml.
        /// </summary>
        public void NewFromXmlStaticDoc(string XmlFNm) {
            frmParserParams dlg = new frmParserParams();
            if (dlg.ShowDialog() == DialogResult.OK) {
                VizMapId = DocAtlasLib.NewFromXml(
                    XmlFNm, DocAtlasLib.GetXmlTypeStaticDoc(), dlg.GenSwSet(), dlg.StemmerType,
                    dlg.MxNGramLen, dlg.MnNGramFq);
                ResetVizMap();
            }
            dlg.Dispose();
        }
        public void NewFromXmlDynamicDoc(string XmlFNm) {
            frmParserParams dlg = new frmParserParams();
            if (dlg.ShowDialog() == DialogResult.OK) {
                VizMapId = DocAtlasLib.NewFromXml(
                    XmlFNm, DocAtlasLib.GetXmlTypeDynamicDoc(), dlg.GenSwSet(), dlg.StemmerType,
                    dlg.MxNGramLen, dlg.MnNGramFq);
                ResetVizMap();
            }
            dlg.Dispose();
        }
        public void NewFromXmlStaticAuthor(string XmlFNm) {
            frmParserParams dlg = new frmParserParams();
            if (dlg.ShowDialog() == DialogResult.OK) {
                VizMapId = DocAtlasLib.NewFromXml(
                    XmlFNm, DocAtlasLib.GetXmlTypeStaticAuthor(), dlg.GenSwSet(), dlg.StemmerType,
                    dlg.MxNGramLen, dlg.MnNGramFq);
                ResetVizMap();
            }
            dlg.Dispose();
        }
        public void NewFromXmlDynamicAuthor(string XmlFNm) {
            frmParserParams dlg = new frmParserParams();
            if (dlg.ShowDialog() == DialogResult.OK) {
                VizMapId = DocAtlasLib.NewFromXml(
                    XmlFNm, DocAtlasLib.GetXmlTypeDynamicAuthor(), dlg.GenSwSet(), dlg.StemmerType,
                    dlg.MxNGramLen, dlg.MnNGramFq);
                ResetVizMap();
            }
            dlg.Dispose();
        }
        public void NewFromBowId(int BowDocBsId) {
            VizMapId = DocAtlasLib.NewFromBowId(BowDocBsId);
            ResetVizMap();
        }
        /// <summary>
        /// This overload builds the map with NewFromKeyWdBowId, passing a second collection id
        /// alongside the document collection.
        /// </summary>
        public void NewFromBowId(int BowDocBsId, int KeyWdBowDocBsId) {
            VizMapId = DocAtlasLib.NewFromKeyWdBowId(BowDocBsId, KeyWdBowDocBsId);
            ResetVizMap();
        }
        /// <summary>
        /// Returns a collection id that AddWordStr, AddHtmlDoc and AddDocSpV take as their
        /// BowDocBsId argument, as do both NewFromBowId overloads.
        /// </summary>
        public int NewBowDocBs(bool StemmerP, bool SwSetP) {
            return DocAtlasLib.NewEmptyBow(StemmerP, SwSetP);
        }
        public bool AddWordStr(int BowDocBsId, string WordStr, int WId) {
            return DocAtlasLib.AddWordStr(BowDocBsId, WordStr, WId);
        }
        public int AddHtmlDoc(int BowDocBsId, string DocTitle, string DocBody) {
            return DocAtlasLib.AddHtmlDoc(BowDocBsId, DocTitle, DocBody);
        }
        /// <summary>
        /// GenDocSpV creates a vector handle, AddDocSpVVal appends integer and float pairs to it,
        /// and AddDocSpV adds it to a collection as one document.
        /// </summary>
        public int GenDocSpV() {
            return DocAtlasLib.GenIntFltPrV();
        }
        public void AddDocSpVVal(int IntFltPrVId, int IntVal, double FltVal) {
            DocAtlasLib.AddIntFltPrVVal(IntFltPrVId, IntVal, FltVal);
        }
        public int AddDocSpV(int BowDocBsId, string DocTitle, int IntFltPrVId) {
            int DId = DocAtlasLib.AddIntFltPrV(BowDocBsId, DocTitle, IntFltPrVId);
            // The vector is deleted right after it is added, so its id must not be passed to
            // AddDocSpVVal or AddDocSpV again.
            DocAtlasLib.DelIntFltPrV(IntFltPrVId);
            return DId;
        }

        public void LoadFromVizMap(string VizMapFNm) {
            VizMapId = DocAtlasLib.LoadVizMap(VizMapFNm);
            ResetVizMap();
        }
        /// <summary>
        /// Each export method does nothing while no map is loaded.
        /// </summary>
        public void SaveToVizMap(string VizMapFNm) {
            if (VizMapId != -1) DocAtlasLib.SaveVizMap(VizMapId, VizMapFNm);
        }
        public void SaveToVrml(string VrmlFNm) {
            if (VizMapId != -1) DocAtlasLib.SaveVrml(
                VizMapId, VrmlFNm, ShowPointNm, ShowKeyWdNm);
        }
        /// <summary>
        /// Gets the same display settings and category rule as Canvas_Paint, plus the image size
        /// and legend grid, so the file is drawn with the options shown on screen.
        /// </summary>
        public void SaveToBmp(string BmpFNm, int Width, int Height, int LegendGridWidth, int LegendGridHeight) {
            if (VizMapId != -1) {
                int SelCat = -1;
                if (cbCategory.Items.Count > 0) SelCat = cbCategory.SelectedIndex;
                DocAtlasLib.SaveBmp(VizMapId, BmpFNm, Width, Height,
                    ShowPointNm, PointFontSize, PointNmFontScale, PointWgtThreshold,
                    SelCat, true, ShowKeyWdNm, KeyWdFontSize, ShowMgGlass, 
                    LegendGridWidth, LegendGridHeight);
            }
        }

        public void SaveToJpg(string JpgFNm, int Width, int Height, int LegendGridWidth, int LegendGridHeight) {
            if (VizMapId != -1) {
                int SelCat = -1;
                if (cbCategory.Items.Count > 0) SelCat = cbCategory.SelectedIndex;
                DocAtlasLib.SaveJpg(VizMapId, JpgFNm, Width, Height,
                    ShowPointNm, PointFontSize, PointNmFontScale, PointWgtThreshold,
                    SelCat, true, ShowKeyWdNm, KeyWdFontSize, ShowMgGlass, LegendGridWidth, LegendGridHeight);
            }
        }

        public void SaveToTiff(string TiffFNm, int Width, int Height, int LegendGridWidth, int LegendGridHeight) {
            if (VizMapId != -1) {
                int SelCat = -1;
                if (cbCategory.Items.Count > 0) SelCat = cbCategory.SelectedIndex;
                DocAtlasLib.SaveTiff(VizMapId, TiffFNm, Width, Height,
                    ShowPointNm, PointFontSize, PointNmFontScale, PointWgtThreshold,
                    SelCat, true, ShowKeyWdNm, KeyWdFontSize, ShowMgGlass, LegendGridWidth, LegendGridHeight);
            }
        }

        /// <summary>
        /// Writes only the legend for the given grid size; none of the display settings are passed.
        /// </summary>
        public void SaveToLegend(string TxtFNm, int LegendGridWidth, int LegendGridHeight) {
            if (VizMapId != -1) {
                DocAtlasLib.SaveLegend(VizMapId, TxtFNm, LegendGridWidth, LegendGridHeight);
            }
        }

        /// <summary>
        /// After the selection, ResetFrames reads the current frame back from the library so the
        /// frame bar and its label match it.
        /// </summary>
        public void SelectDoc(int DocId) {
            if (VizMapId != -1) {
                DocAtlasLib.SelDoc(VizMapId, DocId);
                ResetFrames();
                pbCanvas.Refresh();
            }
        }

        /// <summary>
        /// The device context from e.Graphics and the PictureBox window handle go to GksBeginPaint
        /// as 64-bit integers; the library draws between GksBeginPaint and GksEndPaint. ReleaseHdc
        /// must come last, because the Graphics object cannot be used while its HDC is held.
        /// </summary>
        private void Canvas_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e) {
            IntPtr GrDevHandle = e.Graphics.GetHdc();
            IntPtr PicBoxHandle = pbCanvas.Handle;
            DocAtlasLib.GksBeginPaint(GrDevHandle.ToInt64(), PicBoxHandle.ToInt64());
            if (VizMapId == -1) DocAtlasLib.PaintEmpty();
            else {
                int SelCat = -1;
                // -1 is passed when the combo is empty; otherwise the selected category index is
                // passed.
                if (cbCategory.Items.Count > 0) SelCat = cbCategory.SelectedIndex;
                DocAtlasLib.PaintVizMap(VizMapId, ShowPointNm, PointFontSize, PointNmFontScale,
                    PointWgtThreshold, SelCat, true, ShowKeyWdNm, KeyWdFontSize, ShowMgGlass);
            }
            DocAtlasLib.GksEndPaint();
            e.Graphics.ReleaseHdc(GrDevHandle);
        }

        private void pbCanvas_SizeChanged(object sender, EventArgs e) {
            pbCanvas.Refresh();
        }

        /// <summary>
        /// Only the left button is forwarded, together with the point and the current canvas width
        /// and height; right clicks go to the context menu instead.
        /// </summary>
        private void pbCanvas_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                DocAtlasLib.MouseLeftDown(VizMapId, e.X, e.Y, pbCanvas.Width, pbCanvas.Height);
            }
        }

        private void pbCanvas_MouseEnter(object sender, EventArgs e) {
            DocAtlasLib.MouseEnter(VizMapId);
        }

        private void pbCanvas_MouseLeave(object sender, EventArgs e) {
            DocAtlasLib.MouseLeave(VizMapId);
            pbCanvas.Refresh();
        }

        /// <summary>
        /// The library reports whether anything changed, and the canvas is repainted only in that
        /// case.
        /// </summary>
        private void pbCanvas_MouseMove(object sender, MouseEventArgs e) {
            if (DocAtlasLib.MouseMove(VizMapId, e.X, e.Y, pbCanvas.Width, pbCanvas.Height, MgGlassKeyWds)) {
                pbCanvas.Refresh();
            }
            pbCanvas.Focus();
        }

        /// <summary>
        /// The release is forwarded and repainted first, and the selection is read afterwards. In
        /// zoom mode a single selected document gives one entry with body and URL; in select mode
        /// the library's id vector gives one entry per document with only the title. In any other
        /// case Args stays null, so nothing is updated or raised.
        /// </summary>
        private void pbCanvas_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                DocAtlasLib.MouseLeftUp(VizMapId, e.X, e.Y, pbCanvas.Width, pbCanvas.Height);
                pbCanvas.Refresh();
                DocSelectedEventArgs Args = null;
                if (DocAtlasLib.IsZoomMode(VizMapId) && DocAtlasLib.IsSelDoc(VizMapId)) {
                    int DId = DocAtlasLib.SelDocId(VizMapId);
                    string Title = DocAtlasLib.SelDocTitle(VizMapId);
                    string Body = DocAtlasLib.SelDocBody(VizMapId);
                    string Url = DocAtlasLib.SelDocUrl(VizMapId);
                    Args = new DocSelectedEventArgs(new VizMapDoc(DId, Title, Body, Url));
                }
                else if (DocAtlasLib.IsSelectMode(VizMapId)) {
                    int DIdV = DocAtlasLib.GetSelectDIdV(VizMapId);
                    List<VizMapDoc> DIdTitleV = new List<VizMapDoc>();
                    int Docs = DocAtlasLib.GetIntVLen(DIdV);
                    for (int DocN = 0; DocN < Docs; DocN++) {
                        int DId = DocAtlasLib.GetIntVVal(DIdV, DocN);
                        string Title = DocAtlasLib.GetDocTitle(VizMapId, DId);
                        DIdTitleV.Add(new VizMapDoc(DId, Title, "", ""));
                    }
                    Args = new DocSelectedEventArgs(DIdTitleV);
                }
                if (Args != null) {
                    // The side panel is filled only when exactly one document is selected; a
                    // select-mode entry has empty body and URL, so the link stays hidden. Zero or
                    // several entries clear the panel.
                    if (Args.DocV.Count == 1) {
                        txtSelPointNm.Text = Args.DocV[0].Title;
                        txtSelDocBody.Text = Args.DocV[0].Body;
                        lblSelDocLink.Visible = !String.IsNullOrEmpty(Args.DocV[0].Url);
                        // The URL is kept in Tag so that lblSelDocLink_LinkClicked can read it
                        // later.
                        lblSelDocLink.Tag = Args.DocV[0].Url;
                    } else {
                        txtSelPointNm.Text = "";
                        txtSelDocBody.Text = "";
                        lblSelDocLink.Visible = false;
                        lblSelDocLink.Tag = "";
                    }
                    // Raised after the side panel is updated, so handlers see the panel already
                    // showing the selection.
                    if (OnDocSelected != null) OnDocSelected(this, Args);
                }
            }
        }

        /// <summary>
        /// Math.Sign reduces the wheel delta to a single step, so a delta of 120 sends 1 and -240
        /// sends -1.
        /// </summary>
        private void pbCanvas_MouseWheel(object sender, MouseEventArgs e) {
            DocAtlasLib.MouseWheel(VizMapId, Math.Sign(e.Delta), MgGlassKeyWds);
            pbCanvas.Refresh();
        }

        private void mnuContextZoomOut_Click(System.Object sender, System.EventArgs e) {
            DocAtlasLib.ZoomOut(VizMapId);
            pbCanvas.Refresh();
        }

        private void mnuContextShowAll_Click(System.Object sender, System.EventArgs e) {
            DocAtlasLib.ZoomAll(VizMapId);
            pbCanvas.Refresh();
        }

        /// <summary>
        /// Unlike the public UnselectAll, this handler tells DocSelected listeners that the
        /// selection was cleared.
        /// </summary>
        private void mnuContextUnselectAll_Click(System.Object sender, System.EventArgs e) {
            DocAtlasLib.UnselectAll(VizMapId);
            pbCanvas.Refresh();
            if (OnDocSelected != null)
                OnDocSelected(this, new DocSelectedEventArgs());
        }

        private void cbShowPointNm_CheckedChanged(object sender, EventArgs e) {
            ShowPointNm = cbShowPointNm.Checked;
        }

        private void cbShowKeyWd_CheckedChanged(object sender, EventArgs e) {
            ShowKeyWdNm = cbShowKeyWd.Checked;
        }

        private void cbShowMgGlass_CheckedChanged(object sender, EventArgs e) {
            ShowMgGlass = cbShowMgGlass.Checked;
        }

        /// <summary>
        /// The designer limits this control to 10 through 50 in steps of 5, while the property
        /// setter accepts any integer from code.
        /// </summary>
        private void nudMGKeyWdListSize_ValueChanged(object sender, EventArgs e) {
            MgGlassKeyWds = (int)nudMGKeyWdListSize.Value;
        }

        private void nudPointFontSize_ValueChanged(object sender, EventArgs e) {
            PointFontSize = (int)nudPointFontSize.Value;
        }

        private void nudPointFontWgt_ValueChanged(object sender, EventArgs e) {
            PointNmFontScale = (int)nudPointFontWgt.Value;
        }

        private void nudKeyWdFontSize_ValueChanged(object sender, EventArgs e) {
            KeyWdFontSize = (int)nudKeyWdFontSize.Value;
        }

        /// <summary>
        /// For example, a bar value of 35 gives a threshold of 0.35.
        /// </summary>
        private void tbPointWgtThreshold_ValueChanged(object sender, EventArgs e) {
            PointWgtThreshold = tbPointWgtThreshold.Value / 100.0;
        }

        /// <summary>
        /// Repainting is enough, because Canvas_Paint reads SelectedIndex each time it draws.
        /// </summary>
        private void cbCategory_SelectedIndexChanged(object sender, EventArgs e) {
            pbCanvas.Refresh();
        }

        /// <summary>
        /// ResetFrames writes the library's current frame back into Value; if the library kept the
        /// frame just set, the value is unchanged and no second event fires.
        /// </summary>
        private void sbFrameN_ValueChanged(object sender, EventArgs e) {
            DocAtlasLib.SetFrame(VizMapId, sbFrameN.Value);
            ResetFrames();
            pbCanvas.Refresh();
        }

        /// <summary>
        /// The link opens only when Tag parses as an absolute http or https URI; a non-string Tag
        /// becomes null through "as", and TryCreate then returns false, so nothing opens.
        /// </summary>
        private void lblSelDocLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Uri DocUri;
            if (Uri.TryCreate(lblSelDocLink.Tag as String, UriKind.Absolute, out DocUri) &&
                (DocUri.Scheme == Uri.UriSchemeHttp || DocUri.Scheme == Uri.UriSchemeHttps)) {
                Process.Start(DocUri.AbsoluteUri);
            }
        }

        /// <summary>
        /// No DocSelected event is raised here, and the canvas is repainted even when no map is
        /// loaded.
        /// </summary>
        public void UnselectAll() {
            if (VizMapId != -1) DocAtlasLib.UnselectAll(VizMapId);
            pbCanvas.Refresh();
        }

        /// <summary>
        /// Explicit accessors store the handlers in OnDocSelected with Delegate.Combine and
        /// Delegate.Remove; removing a handler that was never added leaves the list unchanged.
        /// </summary>
        public event DocSelectedEventHandler DocSelected {
            add { OnDocSelected = (DocSelectedEventHandler)Delegate.Combine(OnDocSelected, value); }
            remove { OnDocSelected = (DocSelectedEventHandler)Delegate.Remove(OnDocSelected, value); }
        }

        private IContainer components = null;
        private PictureBox pbCanvas;
        private Label lblVizMapId;
        private ContextMenuStrip cmsContext;
        private ToolStripMenuItem mnuContextZoomOut;
        private ToolStripMenuItem mnuContextShowAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuContextUnselectAll;
        private SplitContainer splitContainer1;
        private GroupBox gbSelDocInfo;
        private TextBox txtSelDocBody;
        private Panel panel1;
        private TextBox txtSelPointNm;
        private LinkLabel lblSelDocLink;
        private Label label7;
        private Label label8;
        private GroupBox gbThresholds;
        private TrackBar tbLinkWgtThreshold;
        private TrackBar tbPointWgtThreshold;
        private Label label2;
        private Label label3;
        private GroupBox gbLandscapes;
        private Button btnStrQuery;
        private TextBox textBox1;
        private Label label6;
        private Button btnCatQuery;
        private Label label5;
        private ComboBox cbCategory;
        private Label label4;
        private ComboBox comboBox1;
        private GroupBox gbMapProperties;
        private NumericUpDown nudMGKeyWdListSize;
        private NumericUpDown nudPointFontWgt;
        private NumericUpDown nudKeyWdFontSize;
        private NumericUpDown nudPointFontSize;
        private CheckBox checkBox3;
        private CheckBox cbShowMgGlass;
        private CheckBox cbShowKeyWd;
        private CheckBox cbShowPointNm;
        private Label lblFrameNm;
        private HScrollBar sbFrameN;
        private SplitContainer splitContainer2;
        private GroupBox groupBox1;

        /// <summary>
        /// base.Dispose disposes the child controls; the components container is disposed only when
        /// it is non-null.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: splitContainer1 holds the side groups on its left and splitContainer2
        /// on its right. splitContainer2's top half holds the properties bar, the canvas and the
        /// debug label, and its bottom half holds the frame bar, which starts collapsed. Each
        /// handler is attached after its control's initial value is set, so those values raise no
        /// events.
        /// </summary>
        private void InitializeComponent() {
            this.pbCanvas = new PictureBox();
            this.cmsContext = new ContextMenuStrip();
            this.mnuContextZoomOut = new ToolStripMenuItem();
            this.mnuContextShowAll = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuContextUnselectAll = new ToolStripMenuItem();
            this.lblVizMapId = new Label();
            this.splitContainer1 = new SplitContainer();
            this.gbSelDocInfo = new GroupBox();
            this.txtSelDocBody = new TextBox();
            this.panel1 = new Panel();
            this.txtSelPointNm = new TextBox();
            this.lblSelDocLink = new LinkLabel();
            this.label7 = new Label();
            this.label8 = new Label();
            this.gbLandscapes = new GroupBox();
            this.btnStrQuery = new Button();
            this.textBox1 = new TextBox();
            this.label6 = new Label();
            this.btnCatQuery = new Button();
            this.label5 = new Label();
            this.cbCategory = new ComboBox();
            this.label4 = new Label();
            this.comboBox1 = new ComboBox();
            this.gbThresholds = new GroupBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tbLinkWgtThreshold = new TrackBar();
            this.tbPointWgtThreshold = new TrackBar();
            this.gbMapProperties = new GroupBox();
            this.nudMGKeyWdListSize = new NumericUpDown();
            this.nudPointFontWgt = new NumericUpDown();
            this.nudKeyWdFontSize = new NumericUpDown();
            this.nudPointFontSize = new NumericUpDown();
            this.checkBox3 = new CheckBox();
            this.cbShowMgGlass = new CheckBox();
            this.cbShowKeyWd = new CheckBox();
            this.cbShowPointNm = new CheckBox();
            this.splitContainer2 = new SplitContainer();
            this.lblFrameNm = new Label();
            this.sbFrameN = new HScrollBar();
            this.groupBox1 = new GroupBox();
            ((ISupportInitialize)this.pbCanvas).BeginInit();
            this.cmsContext.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbSelDocInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbLandscapes.SuspendLayout();
            this.gbThresholds.SuspendLayout();
            ((ISupportInitialize)this.tbLinkWgtThreshold).BeginInit();
            ((ISupportInitialize)this.tbPointWgtThreshold).BeginInit();
            this.gbMapProperties.SuspendLayout();
            ((ISupportInitialize)this.nudMGKeyWdListSize).BeginInit();
            ((ISupportInitialize)this.nudPointFontWgt).BeginInit();
            ((ISupportInitialize)this.nudKeyWdFontSize).BeginInit();
            ((ISupportInitialize)this.nudPointFontSize).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // pbCanvas
            this.pbCanvas.BackColor = Color.White;
            this.pbCanvas.ContextMenuStrip = this.cmsContext;
            this.pbCanvas.Dock = DockStyle.Fill;
            this.pbCanvas.Location = new Point(0, 48);
            this.pbCanvas.Name = "pbCanvas";
            this.pbCanvas.Size = new Size(478, 535);
            this.pbCanvas.TabIndex = 0;
            this.pbCanvas.TabStop = false;
            this.pbCanvas.Visible = false;
            this.pbCanvas.SizeChanged += new EventHandler(this.pbCanvas_SizeChanged);
            this.pbCanvas.Paint += new PaintEventHandler(this.Canvas_Paint);
            this.pbCanvas.MouseDown += new MouseEventHandler(this.pbCanvas_MouseDown);
            this.pbCanvas.MouseEnter += new EventHandler(this.pbCanvas_MouseEnter);
            this.pbCanvas.MouseLeave += new EventHandler(this.pbCanvas_MouseLeave);
            this.pbCanvas.MouseMove += new MouseEventHandler(this.pbCanvas_MouseMove);
            this.pbCanvas.MouseUp += new MouseEventHandler(this.pbCanvas_MouseUp);
            this.pbCanvas.MouseWheel += new MouseEventHandler(this.pbCanvas_MouseWheel);
            // cmsContext
            this.cmsContext.Items.AddRange(new ToolStripItem[] {
                this.mnuContextZoomOut, this.mnuContextShowAll,
                this.toolStripSeparator1, this.mnuContextUnselectAll });
            this.cmsContext.Name = "cmsContext";
            this.cmsContext.Size = new Size(135, 76);
            // mnuContextZoomOut
            this.mnuContextZoomOut.Name = "mnuContextZoomOut";
            this.mnuContextZoomOut.Size = new Size(134, 22);
            this.mnuContextZoomOut.Text = "Zoom out";
            this.mnuContextZoomOut.Click += new EventHandler(this.mnuContextZoomOut_Click);
            // mnuContextShowAll
            this.mnuContextShowAll.Name = "mnuContextShowAll";
            this.mnuContextShowAll.Size = new Size(134, 22);
            this.mnuContextShowAll.Text = "Show all";
            this.mnuContextShowAll.Click += new EventHandler(this.mnuContextShowAll_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(131, 6);
            // mnuContextUnselectAll
            this.mnuContextUnselectAll.Name = "mnuContextUnselectAll";
            this.mnuContextUnselectAll.Size = new Size(134, 22);
            this.mnuContextUnselectAll.Text = "Unselect all";
            this.mnuContextUnselectAll.Click += new EventHandler(this.mnuContextUnselectAll_Click);
            // lblVizMapId
            this.lblVizMapId.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblVizMapId.AutoSize = true;
            this.lblVizMapId.BackColor = Color.Black;
            this.lblVizMapId.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblVizMapId.ForeColor = Color.White;
            this.lblVizMapId.Location = new Point(0, 563);
            this.lblVizMapId.Margin = new Padding(0);
            this.lblVizMapId.Name = "lblVizMapId";
            this.lblVizMapId.Size = new Size(57, 20);
            this.lblVizMapId.TabIndex = 1;
            this.lblVizMapId.Text = "label1";
            this.lblVizMapId.TextAlign = ContentAlignment.BottomLeft;
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.gbSelDocInfo);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.gbLandscapes);
            this.splitContainer1.Panel1.Controls.Add(this.gbThresholds);
            this.splitContainer1.Panel1.Padding = new Padding(10);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(702, 583);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 2;
            // gbSelDocInfo
            this.gbSelDocInfo.Controls.Add(this.txtSelDocBody);
            this.gbSelDocInfo.Controls.Add(this.panel1);
            this.gbSelDocInfo.Dock = DockStyle.Fill;
            this.gbSelDocInfo.Location = new Point(10, 205);
            this.gbSelDocInfo.Margin = new Padding(0);
            this.gbSelDocInfo.Name = "gbSelDocInfo";
            this.gbSelDocInfo.Padding = new Padding(10);
            this.gbSelDocInfo.Size = new Size(200, 368);
            this.gbSelDocInfo.TabIndex = 19;
            this.gbSelDocInfo.TabStop = false;
            this.gbSelDocInfo.Text = "Selected Document";
            // txtSelDocBody
            this.txtSelDocBody.BackColor = SystemColors.Window;
            this.txtSelDocBody.Dock = DockStyle.Fill;
            this.txtSelDocBody.Font = new Font("Palatino Linotype", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSelDocBody.Location = new Point(10, 93);
            this.txtSelDocBody.Margin = new Padding(6);
            this.txtSelDocBody.Multiline = true;
            this.txtSelDocBody.Name = "txtSelDocBody";
            this.txtSelDocBody.ReadOnly = true;
            this.txtSelDocBody.ScrollBars = ScrollBars.Vertical;
            this.txtSelDocBody.Size = new Size(180, 265);
            this.txtSelDocBody.TabIndex = 3;
            // panel1
            this.panel1.Controls.Add(this.txtSelPointNm);
            this.panel1.Controls.Add(this.lblSelDocLink);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(10, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(180, 70);
            this.panel1.TabIndex = 5;
            // txtSelPointNm
            this.txtSelPointNm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSelPointNm.BackColor = SystemColors.Window;
            this.txtSelPointNm.Font = new Font("Palatino Linotype", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSelPointNm.Location = new Point(0, 20);
            this.txtSelPointNm.Margin = new Padding(6);
            this.txtSelPointNm.Name = "txtSelPointNm";
            this.txtSelPointNm.ReadOnly = true;
            this.txtSelPointNm.Size = new Size(180, 25);
            this.txtSelPointNm.TabIndex = 1;
            // lblSelDocLink
            this.lblSelDocLink.Dock = DockStyle.Right;
            this.lblSelDocLink.AutoSize = true;
            this.lblSelDocLink.Location = new Point(153, 1);
            this.lblSelDocLink.Name = "lblSelDocLink";
            this.lblSelDocLink.Size = new Size(27, 13);
            this.lblSelDocLink.TabIndex = 4;
            this.lblSelDocLink.TabStop = true;
            this.lblSelDocLink.Text = "Link";
            this.lblSelDocLink.Visible = false;
            this.lblSelDocLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblSelDocLink_LinkClicked);
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(-1, 1);
            this.label7.Name = "label7";
            this.label7.Size = new Size(30, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Title:";
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0, 51);
            this.label8.Name = "label8";
            this.label8.Size = new Size(47, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Content:";
            // gbLandscapes
            this.gbLandscapes.Controls.Add(this.btnStrQuery);
            this.gbLandscapes.Controls.Add(this.textBox1);
            this.gbLandscapes.Controls.Add(this.label6);
            this.gbLandscapes.Controls.Add(this.btnCatQuery);
            this.gbLandscapes.Controls.Add(this.label5);
            this.gbLandscapes.Controls.Add(this.cbCategory);
            this.gbLandscapes.Controls.Add(this.label4);
            this.gbLandscapes.Controls.Add(this.comboBox1);
            this.gbLandscapes.Dock = DockStyle.Top;
            this.gbLandscapes.Location = new Point(10, 81);
            this.gbLandscapes.Margin = new Padding(10, 0, 10, 10);
            this.gbLandscapes.Name = "gbLandscapes";
            this.gbLandscapes.Size = new Size(200, 53);
            this.gbLandscapes.TabIndex = 18;
            this.gbLandscapes.TabStop = false;
            this.gbLandscapes.Text = "Categories";
            this.gbLandscapes.Visible = false;
            // btnStrQuery
            this.btnStrQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStrQuery.Location = new Point(166, 99);
            this.btnStrQuery.Name = "btnStrQuery";
            this.btnStrQuery.Size = new Size(25, 20);
            this.btnStrQuery.TabIndex = 15;
            this.btnStrQuery.Text = "Q";
            this.btnStrQuery.UseVisualStyleBackColor = true;
            // textBox1
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(66, 100);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(94, 20);
            this.textBox1.TabIndex = 14;
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 102);
            this.label6.Margin = new Padding(6, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(38, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Query:";
            // btnCatQuery
            this.btnCatQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCatQuery.Location = new Point(166, 72);
            this.btnCatQuery.Name = "btnCatQuery";
            this.btnCatQuery.Size = new Size(25, 21);
            this.btnCatQuery.TabIndex = 12;
            this.btnCatQuery.Text = "Q";
            this.btnCatQuery.UseVisualStyleBackColor = true;
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 22);
            this.label5.Margin = new Padding(6, 0, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Category:";
            // cbCategory
            this.cbCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new Point(66, 19);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(124, 21);
            this.cbCategory.TabIndex = 10;
            this.cbCategory.SelectedIndexChanged += new EventHandler(this.cbCategory_SelectedIndexChanged);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 84);
            this.label4.Margin = new Padding(6, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Landscape:";
            // comboBox1
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(77, 81);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(114, 21);
            this.comboBox1.TabIndex = 0;
            // gbThresholds
            this.gbThresholds.Controls.Add(this.label2);
            this.gbThresholds.Controls.Add(this.label3);
            this.gbThresholds.Controls.Add(this.tbLinkWgtThreshold);
            this.gbThresholds.Controls.Add(this.tbPointWgtThreshold);
            this.gbThresholds.Dock = DockStyle.Top;
            this.gbThresholds.Location = new Point(10, 10);
            this.gbThresholds.Margin = new Padding(10, 0, 10, 10);
            this.gbThresholds.Name = "gbThresholds";
            this.gbThresholds.Size = new Size(200, 71);
            this.gbThresholds.TabIndex = 20;
            this.gbThresholds.TabStop = false;
            this.gbThresholds.Text = "Thresholds";
            this.gbThresholds.Visible = false;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 25);
            this.label2.Margin = new Padding(6, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Documents:";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 46);
            this.label3.Margin = new Padding(6, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(54, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Relations:";
            // tbLinkWgtThreshold
            this.tbLinkWgtThreshold.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbLinkWgtThreshold.Location = new Point(71, 41);
            this.tbLinkWgtThreshold.Maximum = 100;
            this.tbLinkWgtThreshold.Name = "tbLinkWgtThreshold";
            this.tbLinkWgtThreshold.Size = new Size(119, 45);
            this.tbLinkWgtThreshold.TabIndex = 11;
            this.tbLinkWgtThreshold.TickStyle = TickStyle.None;
            this.tbLinkWgtThreshold.Value = 90;
            // tbPointWgtThreshold
            this.tbPointWgtThreshold.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbPointWgtThreshold.Location = new Point(71, 18);
            this.tbPointWgtThreshold.Maximum = 100;
            this.tbPointWgtThreshold.Name = "tbPointWgtThreshold";
            this.tbPointWgtThreshold.Size = new Size(119, 45);
            this.tbPointWgtThreshold.TabIndex = 10;
            this.tbPointWgtThreshold.TickStyle = TickStyle.None;
            this.tbPointWgtThreshold.Value = 90;
            this.tbPointWgtThreshold.ValueChanged += new EventHandler(this.tbPointWgtThreshold_ValueChanged);
            // gbMapProperties
            this.gbMapProperties.Controls.Add(this.nudMGKeyWdListSize);
            this.gbMapProperties.Controls.Add(this.nudKeyWdFontSize);
            this.gbMapProperties.Controls.Add(this.nudPointFontSize);
            this.gbMapProperties.Controls.Add(this.cbShowMgGlass);
            this.gbMapProperties.Controls.Add(this.cbShowKeyWd);
            this.gbMapProperties.Controls.Add(this.cbShowPointNm);
            this.gbMapProperties.Dock = DockStyle.Top;
            this.gbMapProperties.Location = new Point(0, 0);
            this.gbMapProperties.Margin = new Padding(10);
            this.gbMapProperties.Name = "gbMapProperties";
            this.gbMapProperties.Size = new Size(478, 48);
            this.gbMapProperties.TabIndex = 17;
            this.gbMapProperties.TabStop = false;
            this.gbMapProperties.Text = "Map Properties";
            // nudMGKeyWdListSize
            this.nudMGKeyWdListSize.Increment = new decimal(5);
            this.nudMGKeyWdListSize.Location = new Point(431, 17);
            this.nudMGKeyWdListSize.Maximum = new decimal(50);
            this.nudMGKeyWdListSize.Minimum = new decimal(10);
            this.nudMGKeyWdListSize.Name = "nudMGKeyWdListSize";
            this.nudMGKeyWdListSize.Size = new Size(39, 20);
            this.nudMGKeyWdListSize.TabIndex = 8;
            this.nudMGKeyWdListSize.Value = new decimal(10);
            this.nudMGKeyWdListSize.ValueChanged += new EventHandler(this.nudMGKeyWdListSize_ValueChanged);
            // nudPointFontWgt
            this.nudPointFontWgt.Location = new Point(128, 31);
            this.nudPointFontWgt.Maximum = new decimal(99);
            this.nudPointFontWgt.Minimum = new decimal(2);
            this.nudPointFontWgt.Name = "nudPointFontWgt";
            this.nudPointFontWgt.Size = new Size(62, 20);
            this.nudPointFontWgt.TabIndex = 7;
            this.nudPointFontWgt.Value = new decimal(2);
            this.nudPointFontWgt.ValueChanged += new EventHandler(this.nudPointFontWgt_ValueChanged);
            // nudKeyWdFontSize
            this.nudKeyWdFontSize.Location = new Point(269, 19);
            this.nudKeyWdFontSize.Maximum = new decimal(99);
            this.nudKeyWdFontSize.Minimum = new decimal(2);
            this.nudKeyWdFontSize.Name = "nudKeyWdFontSize";
            this.nudKeyWdFontSize.Size = new Size(39, 20);
            this.nudKeyWdFontSize.TabIndex = 6;
            this.nudKeyWdFontSize.Value = new decimal(10);
            this.nudKeyWdFontSize.ValueChanged += new EventHandler(this.nudKeyWdFontSize_ValueChanged);
            // nudPointFontSize
            this.nudPointFontSize.Location = new Point(115, 19);
            this.nudPointFontSize.Maximum = new decimal(99);
            this.nudPointFontSize.Minimum = new decimal(2);
            this.nudPointFontSize.Name = "nudPointFontSize";
            this.nudPointFontSize.Size = new Size(39, 20);
            this.nudPointFontSize.TabIndex = 5;
            this.nudPointFontSize.Value = new decimal(10);
            this.nudPointFontSize.ValueChanged += new EventHandler(this.nudPointFontSize_ValueChanged);
            // checkBox3
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(13, 23);
            this.checkBox3.Margin = new Padding(6, 6, 3, 0);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(66, 17);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "Gradient";
            this.checkBox3.UseVisualStyleBackColor = true;
            // cbShowMgGlass
            this.cbShowMgGlass.AutoSize = true;
            this.cbShowMgGlass.Checked = true;
            this.cbShowMgGlass.CheckState = CheckState.Checked;
            this.cbShowMgGlass.Location = new Point(329, 20);
            this.cbShowMgGlass.Margin = new Padding(6, 6, 3, 0);
            this.cbShowMgGlass.Name = "cbShowMgGlass";
            this.cbShowMgGlass.Size = new Size(104, 17);
            this.cbShowMgGlass.TabIndex = 2;
            this.cbShowMgGlass.Text = "Magnifying glass";
            this.cbShowMgGlass.UseVisualStyleBackColor = true;
            this.cbShowMgGlass.CheckedChanged += new EventHandler(this.cbShowMgGlass_CheckedChanged);
            // cbShowKeyWd
            this.cbShowKeyWd.AutoSize = true;
            this.cbShowKeyWd.Checked = true;
            this.cbShowKeyWd.CheckState = CheckState.Checked;
            this.cbShowKeyWd.Location = new Point(175, 22);
            this.cbShowKeyWd.Margin = new Padding(6, 6, 3, 0);
            this.cbShowKeyWd.Name = "cbShowKeyWd";
            this.cbShowKeyWd.Size = new Size(98, 17);
            this.cbShowKeyWd.TabIndex = 1;
            this.cbShowKeyWd.Text = "Common words";
            this.cbShowKeyWd.UseVisualStyleBackColor = true;
            this.cbShowKeyWd.CheckedChanged += new EventHandler(this.cbShowKeyWd_CheckedChanged);
            // cbShowPointNm
            this.cbShowPointNm.AutoSize = true;
            this.cbShowPointNm.Location = new Point(9, 22);
            this.cbShowPointNm.Margin = new Padding(6, 6, 3, 0);
            this.cbShowPointNm.Name = "cbShowPointNm";
            this.cbShowPointNm.Size = new Size(109, 17);
            this.cbShowPointNm.TabIndex = 0;
            this.cbShowPointNm.Text = "Document names";
            this.cbShowPointNm.UseVisualStyleBackColor = true;
            this.cbShowPointNm.CheckedChanged += new EventHandler(this.cbShowPointNm_CheckedChanged);
            // splitContainer2
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel2;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.lblVizMapId);
            this.splitContainer2.Panel1.Controls.Add(this.pbCanvas);
            this.splitContainer2.Panel1.Controls.Add(this.gbMapProperties);
            this.splitContainer2.Panel2.Controls.Add(this.sbFrameN);
            this.splitContainer2.Panel2.Controls.Add(this.lblFrameNm);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new Size(478, 583);
            this.splitContainer2.SplitterDistance = 554;
            this.splitContainer2.TabIndex = 2;
            // lblFrameNm
            this.lblFrameNm.BackColor = SystemColors.HotTrack;
            this.lblFrameNm.Dock = DockStyle.Left;
            this.lblFrameNm.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lblFrameNm.ForeColor = SystemColors.HighlightText;
            this.lblFrameNm.Location = new Point(0, 0);
            this.lblFrameNm.Margin = new Padding(3, 0, 0, 0);
            this.lblFrameNm.Name = "lblFrameNm";
            this.lblFrameNm.Size = new Size(157, 23);
            this.lblFrameNm.TabIndex = 1;
            this.lblFrameNm.Text = "   ";
            this.lblFrameNm.TextAlign = ContentAlignment.MiddleCenter;
            // sbFrameN
            this.sbFrameN.Dock = DockStyle.Fill;
            this.sbFrameN.LargeChange = 1;
            this.sbFrameN.Location = new Point(157, 0);
            this.sbFrameN.Maximum = 5;
            this.sbFrameN.Name = "sbFrameN";
            this.sbFrameN.Size = new Size(321, 23);
            this.sbFrameN.TabIndex = 0;
            this.sbFrameN.ValueChanged += new EventHandler(this.sbFrameN_ValueChanged);
            // groupBox1
            this.groupBox1.Controls.Add(this.nudPointFontWgt);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(10, 134);
            this.groupBox1.Margin = new Padding(10, 0, 10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(200, 71);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Extras";
            this.groupBox1.Visible = false;
            // DocAtlasMap
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DocAtlasMap";
            this.Size = new Size(702, 583);
            ((ISupportInitialize)this.pbCanvas).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gbSelDocInfo.ResumeLayout(false);
            this.gbSelDocInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbLandscapes.ResumeLayout(false);
            this.gbLandscapes.PerformLayout();
            this.gbThresholds.ResumeLayout(false);
            this.gbThresholds.PerformLayout();
            ((ISupportInitialize)this.tbLinkWgtThreshold).EndInit();
            ((ISupportInitialize)this.tbPointWgtThreshold).EndInit();
            this.gbMapProperties.ResumeLayout(false);
            this.gbMapProperties.PerformLayout();
            ((ISupportInitialize)this.nudMGKeyWdListSize).EndInit();
            ((ISupportInitialize)this.nudPointFontWgt).EndInit();
            ((ISupportInitialize)this.nudKeyWdFontSize).EndInit();
            ((ISupportInitialize)this.nudPointFontSize).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
