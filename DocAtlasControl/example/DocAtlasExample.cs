/*
 * Hosts one DocAtlasMap that fills a window between a menu strip and a status strip. Each New and
 * Save menu entry hands a file filter and a map method to Open or Save. Those show a file dialog
 * that starts in the current directory and call the method with the chosen path only on OK.
 * Picture and legend saves wrap their map method in an anonymous method that adds the fixed size
 * and legend grid constants. The Mode menu goes through SetMode, which keeps the map mode and the
 * two check marks in step, and each DocSelected event writes the selection count to the status
 * bar.
 */
namespace DocAtlasExample {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DocAtlasControl;

    /// <summary>
    /// A host of one DocAtlasMap: it asks for file names and passes them on. The map does the rest.
    /// </summary>
    public class frmExample : System.Windows.Forms.Form {
        private DocAtlasMap damMap;
        private MenuStrip msMain;
        private StatusStrip ssMain;
        private ToolStripStatusLabel sslblSelection;
        /// <summary>
        /// Kept as fields because SetMode updates their check marks after construction.
        /// </summary>
        private ToolStripMenuItem mnuZoomMode;
        private ToolStripMenuItem mnuSelectMode;
        // pictures are saved at this size with a legend grid of this many cells
        private const int PicWidth = 1024, PicHeight = 768, LegendGridWidth = 4, LegendGridHeight = 4;

        public frmExample() {
            damMap = new DocAtlasMap();
            damMap.Dock = DockStyle.Fill;
            damMap.ShowMapProperties = true;
            damMap.ShowLadscapesAndQueries = true;
            damMap.ShowThresholds = true;
            damMap.ShowSelDocInfo = true;
            damMap.ShowFrames = true;
            damMap.ShowControlPanel = true;
            // Fires with the selected documents; the handler only reports how many there are.
            damMap.DocSelected += new DocSelectedEventHandler(damMap_DocSelected);
            sslblSelection = new ToolStripStatusLabel("");
            ssMain = new StatusStrip();
            ssMain.Items.Add(sslblSelection);
            msMain = new MenuStrip();
            ToolStripMenuItem mnuNew = new ToolStripMenuItem("&New map");
            // Each entry passes whether sub-folders are searched; the chosen folder goes to
            // NewFromHtml.
            mnuNew.DropDownItems.Add("From folder...", null, delegate { NewFromFolder(false); });
            mnuNew.DropDownItems.Add("From folder with sub-folders...", null, delegate { NewFromFolder(true); });
            // The map method is passed as an Action<string>, so it takes just the chosen file
            // name.
            mnuNew.DropDownItems.Add("From line documents...", null, delegate { Open("Line documents|*.txt|All files|*", damMap.NewFromLnDoc); });
            mnuNew.DropDownItems.Add("From Bag-of-Words...", null, delegate { Open("Bag-of-Words|*.bow", damMap.NewFromBow); });
            mnuNew.DropDownItems.Add("From XML, static documents...", null, delegate { Open("XML|*.xml", damMap.NewFromXmlStaticDoc); });
            mnuNew.DropDownItems.Add("From XML, dynamic documents...", null, delegate { Open("XML|*.xml", damMap.NewFromXmlDynamicDoc); });
            mnuNew.DropDownItems.Add("From XML, static authors...", null, delegate { Open("XML|*.xml", damMap.NewFromXmlStaticAuthor); });
            mnuNew.DropDownItems.Add("From XML, dynamic authors...", null, delegate { Open("XML|*.xml", damMap.NewFromXmlDynamicAuthor); });
            mnuNew.DropDownItems.Add("Open map...", null, delegate { Open("Map|*.vizmap", damMap.LoadFromVizMap); });
            ToolStripMenuItem mnuSave = new ToolStripMenuItem("&Save");
            mnuSave.DropDownItems.Add("Map...", null, delegate { Save("Map|*.vizmap", damMap.SaveToVizMap); });
            mnuSave.DropDownItems.Add("VRML...", null, delegate { Save("VRML|*.wrl", damMap.SaveToVrml); });
            // SaveToBmp needs size and legend arguments, so an anonymous method fixes them at 1024
            // by 768 and a 4 by 4 grid and leaves only the file name open.
            mnuSave.DropDownItems.Add("BMP...", null, delegate {
                Save("BMP|*.bmp", delegate(string FNm) { damMap.SaveToBmp(FNm, PicWidth, PicHeight, LegendGridWidth, LegendGridHeight); }); });
            mnuSave.DropDownItems.Add("JPG...", null, delegate {
                Save("JPG|*.jpg", delegate(string FNm) { damMap.SaveToJpg(FNm, PicWidth, PicHeight, LegendGridWidth, LegendGridHeight); }); });
            mnuSave.DropDownItems.Add("TIFF...", null, delegate {
                Save("TIFF|*.tif", delegate(string FNm) { damMap.SaveToTiff(FNm, PicWidth, PicHeight, LegendGridWidth, LegendGridHeight); }); });
            mnuSave.DropDownItems.Add("Legend...", null, delegate {
                Save("Text|*.txt", delegate(string FNm) { damMap.SaveToLegend(FNm, LegendGridWidth, LegendGridHeight); }); });
            ToolStripMenuItem mnuMode = new ToolStripMenuItem("&Mode");
            mnuZoomMode = new ToolStripMenuItem("Zoom", null, delegate { SetMode(VizMapMode.ZoomMode); });
            mnuSelectMode = new ToolStripMenuItem("Select", null, delegate { SetMode(VizMapMode.SelectMode); });
            mnuMode.DropDownItems.AddRange(new ToolStripItem[] { mnuZoomMode, mnuSelectMode });
            msMain.Items.AddRange(new ToolStripItem[] { mnuNew, mnuSave, mnuMode });
            // Must run after both mode items exist, since SetMode sets their Checked flags; it
            // also starts the map in zoom mode.
            SetMode(VizMapMode.ZoomMode);
            // The map is added first so that, with docking done in reverse order, it is laid out
            // last and fills only the space the two strips leave.
            this.Controls.Add(damMap);
            this.Controls.Add(ssMain);
            this.Controls.Add(msMain);
            this.MainMenuStrip = msMain;
            this.ClientSize = new Size(900, 650);
            this.Text = "DocAtlas Example";
        }

        private void NewFromFolder(bool RecursiveP) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Environment.CurrentDirectory;
            if (dlg.ShowDialog() == DialogResult.OK) damMap.NewFromHtml(dlg.SelectedPath, RecursiveP);
        }
        /// <summary>
        /// Load is called only when the dialog ends with OK; a cancel leaves the map unchanged.
        /// </summary>
        private void Open(string Filter, Action<string> Load) {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Environment.CurrentDirectory;
            dlg.Filter = Filter;
            if (dlg.ShowDialog() == DialogResult.OK) Load(dlg.FileName);
        }
        private void Save(string Filter, Action<string> SaveTo) {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = Environment.CurrentDirectory;
            dlg.Filter = Filter;
            if (dlg.ShowDialog() == DialogResult.OK) SaveTo(dlg.FileName);
        }
        /// <summary>
        /// Exactly one of the two items ends up checked, the one matching Mode.
        /// </summary>
        private void SetMode(VizMapMode Mode) {
            damMap.Mode = Mode;
            mnuZoomMode.Checked = (Mode == VizMapMode.ZoomMode);
            mnuSelectMode.Checked = (Mode == VizMapMode.SelectMode);
        }
        /// <summary>
        /// Counts e.DocV, so a cleared selection reads as 0 document(s).
        /// </summary>
        private void damMap_DocSelected(object sender, DocSelectedEventArgs e) {
            sslblSelection.Text = String.Format("{0} document(s) selected", e.DocV.Count);
        }

        /// <summary>
        /// Windows Forms file and folder dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new frmExample());
        }
    }
}
