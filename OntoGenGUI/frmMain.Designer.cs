using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Process = System.Diagnostics.Process;

using DocAtlasControl;
using Point = System.Drawing.Point;

namespace OntoGenGUI
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-generated layout: both split panels start disabled; detail panels overlap until
		/// one is shown.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.scWindow = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvAllConcepts = new System.Windows.Forms.TreeView();
            this.ilImages = new System.Windows.Forms.ImageList(this.components);
            this.tsAllConceptsToolbar = new System.Windows.Forms.ToolStrip();
            this.btnAllConceptsNew = new System.Windows.Forms.ToolStripButton();
            this.btnAllConceptsMove = new System.Windows.Forms.ToolStripButton();
            this.btnAllConceptsDelete = new System.Windows.Forms.ToolStripButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlConceptDetails = new System.Windows.Forms.Panel();
            this.btnSuggestConceptName = new System.Windows.Forms.Button();
            this.pbConceptClarity = new System.Windows.Forms.ProgressBar();
            this.pbConceptCompactness = new System.Windows.Forms.ProgressBar();
            this.btnConceptDetailsCalcClarity = new System.Windows.Forms.Button();
            this.txtConceptClarity = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtConceptCompactness = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtConceptUnusedDocs = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtConceptAllDocs = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnCalcConceptSvmKeyWd = new System.Windows.Forms.Button();
            this.txtConceptSvmKeyWd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtConceptMedoid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConceptKeyWd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnChangeConceptName = new System.Windows.Forms.Button();
            this.txtConceptName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlOntoViz = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pbCanvas = new System.Windows.Forms.PictureBox();
            this.rightBorder = new System.Windows.Forms.PictureBox();
            this.topLeftBorder = new System.Windows.Forms.PictureBox();
            this.leftBorder = new System.Windows.Forms.PictureBox();
            this.topBorder = new System.Windows.Forms.PictureBox();
            this.bottomLeftBorder = new System.Windows.Forms.PictureBox();
            this.bottomBorder = new System.Windows.Forms.PictureBox();
            this.bottomRightBorder = new System.Windows.Forms.PictureBox();
            this.topRightBorder = new System.Windows.Forms.PictureBox();
            this.tsOntoVizToolbar = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtGraphFontSize = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowRltType = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.txtGraphRelationFontSize = new System.Windows.Forms.ToolStripTextBox();
            this.pnlConceptRelations = new System.Windows.Forms.Panel();
            this.lvConceptRelationList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tsConceptRelationToolbar = new System.Windows.Forms.ToolStrip();
            this.cbConceptRelationType = new System.Windows.Forms.ToolStripComboBox();
            this.btnConceptRelationAdd = new System.Windows.Forms.ToolStripButton();
            this.cbConceptRelationDir = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnConceptRelationDelete = new System.Windows.Forms.ToolStripButton();
            this.pnlConceptSubconcepts = new System.Windows.Forms.Panel();
            this.lvConceptSuggestList = new System.Windows.Forms.ListView();
            this.chKeyWd = new System.Windows.Forms.ColumnHeader();
            this.chNoDocs = new System.Windows.Forms.ColumnHeader();
            this.chDocsPerc = new System.Windows.Forms.ColumnHeader();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.rbConceptUseUnusedDocs = new System.Windows.Forms.RadioButton();
            this.rbConceptUseAllDocs = new System.Windows.Forms.RadioButton();
            this.nudConceptSuggestSize = new System.Windows.Forms.NumericUpDown();
            this.lblNoSuggestions = new System.Windows.Forms.Label();
            this.tsConceptSuggestToolbar = new System.Windows.Forms.ToolStrip();
            this.cbConceptSuggestType = new System.Windows.Forms.ToolStripComboBox();
            this.btnConceptSuggest = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnConceptSuggestQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnConceptSuggestAdd = new System.Windows.Forms.ToolStripButton();
            this.btnConceptSuggestBreak = new System.Windows.Forms.ToolStripButton();
            this.btnConceptSuggestPrune = new System.Windows.Forms.ToolStripButton();
            this.pnlConceptVisualization = new System.Windows.Forms.Panel();
            this.dafConceptDocAtlas = new DocAtlasControl.DocAtlasMap();
            this.pnlVizualizationSuggest = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnVisualizationSuggPrune = new System.Windows.Forms.Button();
            this.txtVisualizationSuggKeyWds = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVisualizationSuggName = new System.Windows.Forms.TextBox();
            this.tsConceptVizMapToolbar = new System.Windows.Forms.ToolStrip();
            this.btnConceptVizMapZoomMode = new System.Windows.Forms.ToolStripButton();
            this.btnConceptVizMapSelectMode = new System.Windows.Forms.ToolStripButton();
            this.pnlConceptDocs = new System.Windows.Forms.Panel();
            this.scDocsSimGraph = new System.Windows.Forms.SplitContainer();
            this.scConceptDocs = new System.Windows.Forms.SplitContainer();
            this.lvConceptDocs = new System.Windows.Forms.ListView();
            this.chDocument = new System.Windows.Forms.ColumnHeader();
            this.chSimilarity = new System.Windows.Forms.ColumnHeader();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnConceptDocsKeyWdRefresh = new System.Windows.Forms.Button();
            this.txtConcepDocsKeywords = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.txtConceptDocsBody = new System.Windows.Forms.TextBox();
            this.txtConceptDocsTitle = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.sgConceptDocsSimGraphs = new SimGraph();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tsConceptDocsToolbar = new System.Windows.Forms.ToolStrip();
            this.btnConceptDocsApply = new System.Windows.Forms.ToolStripButton();
            this.btnConceptDocsReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbConceptDocsContextAll = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cbConceptDocsSorting = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnConceptDocsHideShowPrew = new System.Windows.Forms.ToolStripButton();
            this.btnConceptDocsShowSimGraph = new System.Windows.Forms.ToolStripButton();
            this.tsOntoDetailsToolbar = new System.Windows.Forms.ToolStrip();
            this.btnOntoViz = new System.Windows.Forms.ToolStripButton();
            this.btnConceptDetails = new System.Windows.Forms.ToolStripButton();
            this.btnConceptSubconcepts = new System.Windows.Forms.ToolStripButton();
            this.btnConceptRelations = new System.Windows.Forms.ToolStripButton();
            this.btnConceptDocs = new System.Windows.Forms.ToolStripButton();
            this.btnConceptDocAtlas = new System.Windows.Forms.ToolStripButton();
            this.ssStatusBar = new System.Windows.Forms.StatusStrip();
            this.sslblOntoGenNewsLink = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblOntoGenNewsHeadlines = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.dgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.msMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLnDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNmLoadLnDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadBow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadBowWgt = new System.Windows.Forms.ToolStripMenuItem();
            this.loadOntologyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIncludeData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIncludeFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIncludeLnDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveOntology = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportOntology = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportTaxonomy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportCptDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportOntoViz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportCptViz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportOwlCpt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportOWLCptInst = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportProlog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsVocabulary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDocItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRemoveFromSubCpt = new System.Windows.Forms.ToolStripMenuItem();
            this.dgFileSave = new System.Windows.Forms.SaveFileDialog();
            this.tmHeadlines = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.scWindow.Panel1.SuspendLayout();
            this.scWindow.Panel2.SuspendLayout();
            this.scWindow.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tsAllConceptsToolbar.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlConceptDetails.SuspendLayout();
            this.pnlOntoViz.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCanvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightBorder)).BeginInit();
            this.tsOntoVizToolbar.SuspendLayout();
            this.pnlConceptRelations.SuspendLayout();
            this.tsConceptRelationToolbar.SuspendLayout();
            this.pnlConceptSubconcepts.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConceptSuggestSize)).BeginInit();
            this.tsConceptSuggestToolbar.SuspendLayout();
            this.pnlConceptVisualization.SuspendLayout();
            this.pnlVizualizationSuggest.SuspendLayout();
            this.tsConceptVizMapToolbar.SuspendLayout();
            this.pnlConceptDocs.SuspendLayout();
            this.scDocsSimGraph.Panel1.SuspendLayout();
            this.scDocsSimGraph.Panel2.SuspendLayout();
            this.scDocsSimGraph.SuspendLayout();
            this.scConceptDocs.Panel1.SuspendLayout();
            this.scConceptDocs.Panel2.SuspendLayout();
            this.scConceptDocs.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tsConceptDocsToolbar.SuspendLayout();
            this.tsOntoDetailsToolbar.SuspendLayout();
            this.ssStatusBar.SuspendLayout();
            this.msMainMenu.SuspendLayout();
            this.cmsDocItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // scWindow
            // 
            this.scWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scWindow.Location = new System.Drawing.Point(2, 27);
            this.scWindow.Name = "scWindow";
            // 
            // scWindow.Panel1
            // 
            this.scWindow.Panel1.Controls.Add(this.splitContainer2);
            this.scWindow.Panel1.Enabled = false;
            // 
            // scWindow.Panel2
            // 
            this.scWindow.Panel2.Controls.Add(this.panel2);
            this.scWindow.Panel2.Enabled = false;
            this.scWindow.Size = new System.Drawing.Size(780, 509);
            this.scWindow.SplitterDistance = 258;
            this.scWindow.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel5);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(258, 509);
            this.splitContainer2.SplitterDistance = 370;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tvAllConcepts);
            this.panel1.Controls.Add(this.tsAllConceptsToolbar);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 509);
            this.panel1.TabIndex = 3;
            // 
            // tvAllConcepts
            // 
            this.tvAllConcepts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvAllConcepts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAllConcepts.HideSelection = false;
            this.tvAllConcepts.HotTracking = true;
            this.tvAllConcepts.ImageIndex = 0;
            this.tvAllConcepts.ImageList = this.ilImages;
            this.tvAllConcepts.Location = new System.Drawing.Point(0, 50);
            this.tvAllConcepts.Name = "tvAllConcepts";
            this.tvAllConcepts.PathSeparator = "/";
            this.tvAllConcepts.SelectedImageIndex = 2;
            this.tvAllConcepts.ShowNodeToolTips = true;
            this.tvAllConcepts.ShowRootLines = false;
            this.tvAllConcepts.Size = new System.Drawing.Size(256, 457);
            this.tvAllConcepts.TabIndex = 5;
            this.tvAllConcepts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAllConcepts_AfterSelect);
            // 
            // ilImages
            // 
            this.ilImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilImages.ImageStream")));
            this.ilImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ilImages.Images.SetKeyName(0, "DocumentHS.png");
            this.ilImages.Images.SetKeyName(1, "NewDocumentHS.png");
            this.ilImages.Images.SetKeyName(2, "PrintPreviewHS.png");
            this.ilImages.Images.SetKeyName(3, "Flag_redHS.png");
            // 
            // tsAllConceptsToolbar
            // 
            this.tsAllConceptsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAllConceptsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAllConceptsNew,
            this.btnAllConceptsMove,
            this.btnAllConceptsDelete});
            this.tsAllConceptsToolbar.Location = new System.Drawing.Point(0, 25);
            this.tsAllConceptsToolbar.Name = "tsAllConceptsToolbar";
            this.tsAllConceptsToolbar.ShowItemToolTips = false;
            this.tsAllConceptsToolbar.Size = new System.Drawing.Size(256, 25);
            this.tsAllConceptsToolbar.TabIndex = 3;
            this.tsAllConceptsToolbar.Text = "toolStrip1";
            // 
            // btnAllConceptsNew
            // 
            this.btnAllConceptsNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAllConceptsNew.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnAllConceptsNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAllConceptsNew.Image")));
            this.btnAllConceptsNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAllConceptsNew.Name = "btnAllConceptsNew";
            this.btnAllConceptsNew.Size = new System.Drawing.Size(35, 22);
            this.btnAllConceptsNew.Text = "New";
            this.btnAllConceptsNew.Click += new System.EventHandler(this.btnAllConceptsNew_Click);
            // 
            // btnAllConceptsMove
            // 
            this.btnAllConceptsMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAllConceptsMove.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnAllConceptsMove.Image = ((System.Drawing.Image)(resources.GetObject("btnAllConceptsMove.Image")));
            this.btnAllConceptsMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAllConceptsMove.Name = "btnAllConceptsMove";
            this.btnAllConceptsMove.Size = new System.Drawing.Size(41, 22);
            this.btnAllConceptsMove.Text = "Move";
            this.btnAllConceptsMove.Click += new System.EventHandler(this.btnAllConceptsMove_Click);
            // 
            // btnAllConceptsDelete
            // 
            this.btnAllConceptsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAllConceptsDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnAllConceptsDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnAllConceptsDelete.Image")));
            this.btnAllConceptsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAllConceptsDelete.Name = "btnAllConceptsDelete";
            this.btnAllConceptsDelete.Size = new System.Drawing.Size(44, 22);
            this.btnAllConceptsDelete.Text = "Delete";
            this.btnAllConceptsDelete.Click += new System.EventHandler(this.btnAllConceptsDelete_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gray;
            this.panel4.Controls.Add(this.label7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(256, 25);
            this.panel4.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(4, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 17);
            this.label7.TabIndex = 5;
            this.label7.Text = "Concept hierarchy";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(150, 46);
            this.panel5.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gray;
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(148, 25);
            this.panel3.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(4, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "Ontology visualization";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pnlConceptDetails);
            this.panel2.Controls.Add(this.pnlOntoViz);
            this.panel2.Controls.Add(this.pnlConceptRelations);
            this.panel2.Controls.Add(this.pnlConceptSubconcepts);
            this.panel2.Controls.Add(this.pnlConceptVisualization);
            this.panel2.Controls.Add(this.pnlConceptDocs);
            this.panel2.Controls.Add(this.tsOntoDetailsToolbar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(518, 509);
            this.panel2.TabIndex = 0;
            // 
            // pnlConceptDetails
            // 
            this.pnlConceptDetails.Controls.Add(this.btnSuggestConceptName);
            this.pnlConceptDetails.Controls.Add(this.pbConceptClarity);
            this.pnlConceptDetails.Controls.Add(this.pbConceptCompactness);
            this.pnlConceptDetails.Controls.Add(this.btnConceptDetailsCalcClarity);
            this.pnlConceptDetails.Controls.Add(this.txtConceptClarity);
            this.pnlConceptDetails.Controls.Add(this.label13);
            this.pnlConceptDetails.Controls.Add(this.txtConceptCompactness);
            this.pnlConceptDetails.Controls.Add(this.label12);
            this.pnlConceptDetails.Controls.Add(this.txtConceptUnusedDocs);
            this.pnlConceptDetails.Controls.Add(this.label11);
            this.pnlConceptDetails.Controls.Add(this.txtConceptAllDocs);
            this.pnlConceptDetails.Controls.Add(this.label10);
            this.pnlConceptDetails.Controls.Add(this.btnCalcConceptSvmKeyWd);
            this.pnlConceptDetails.Controls.Add(this.txtConceptSvmKeyWd);
            this.pnlConceptDetails.Controls.Add(this.label5);
            this.pnlConceptDetails.Controls.Add(this.txtConceptMedoid);
            this.pnlConceptDetails.Controls.Add(this.label2);
            this.pnlConceptDetails.Controls.Add(this.txtConceptKeyWd);
            this.pnlConceptDetails.Controls.Add(this.label4);
            this.pnlConceptDetails.Controls.Add(this.btnChangeConceptName);
            this.pnlConceptDetails.Controls.Add(this.txtConceptName);
            this.pnlConceptDetails.Controls.Add(this.label3);
            this.pnlConceptDetails.Location = new System.Drawing.Point(636, 475);
            this.pnlConceptDetails.Name = "pnlConceptDetails";
            this.pnlConceptDetails.Size = new System.Drawing.Size(504, 355);
            this.pnlConceptDetails.TabIndex = 12;
            // 
            // btnSuggestConceptName
            // 
            this.btnSuggestConceptName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSuggestConceptName.Enabled = false;
			this.btnSuggestConceptName.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSuggestConceptName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSuggestConceptName.Location = new System.Drawing.Point(418, 37);
            this.btnSuggestConceptName.Name = "btnSuggestConceptName";
            this.btnSuggestConceptName.Size = new System.Drawing.Size(53, 20);
            this.btnSuggestConceptName.TabIndex = 32;
            this.btnSuggestConceptName.Text = "Suggest";
            this.btnSuggestConceptName.UseVisualStyleBackColor = true;
            this.btnSuggestConceptName.Visible = false;
            this.btnSuggestConceptName.Click += new System.EventHandler(this.btnSuggestConceptName_Click);
            // 
            // pbConceptClarity
            // 
            this.pbConceptClarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbConceptClarity.Location = new System.Drawing.Point(185, 314);
            this.pbConceptClarity.Name = "pbConceptClarity";
            this.pbConceptClarity.Size = new System.Drawing.Size(248, 13);
            this.pbConceptClarity.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbConceptClarity.TabIndex = 30;
            this.pbConceptClarity.Visible = false;
            // 
            // pbConceptCompactness
            // 
            this.pbConceptCompactness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbConceptCompactness.Location = new System.Drawing.Point(185, 288);
            this.pbConceptCompactness.Name = "pbConceptCompactness";
            this.pbConceptCompactness.Size = new System.Drawing.Size(307, 13);
            this.pbConceptCompactness.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbConceptCompactness.TabIndex = 29;
            // 
            // btnConceptDetailsCalcClarity
            // 
            this.btnConceptDetailsCalcClarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConceptDetailsCalcClarity.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnConceptDetailsCalcClarity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnConceptDetailsCalcClarity.Location = new System.Drawing.Point(439, 311);
            this.btnConceptDetailsCalcClarity.Name = "btnConceptDetailsCalcClarity";
            this.btnConceptDetailsCalcClarity.Size = new System.Drawing.Size(53, 20);
            this.btnConceptDetailsCalcClarity.TabIndex = 28;
            this.btnConceptDetailsCalcClarity.Text = "Calc";
            this.btnConceptDetailsCalcClarity.UseVisualStyleBackColor = true;
            this.btnConceptDetailsCalcClarity.Visible = false;
            this.btnConceptDetailsCalcClarity.Click += new System.EventHandler(this.btnConceptDetailsCalcClarity_Click);
            // 
            // txtConceptClarity
            // 
            this.txtConceptClarity.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptClarity.Location = new System.Drawing.Point(118, 311);
            this.txtConceptClarity.Name = "txtConceptClarity";
            this.txtConceptClarity.ReadOnly = true;
            this.txtConceptClarity.Size = new System.Drawing.Size(61, 20);
            this.txtConceptClarity.TabIndex = 27;
            this.txtConceptClarity.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 314);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "Clarity:";
            this.label13.Visible = false;
            // 
            // txtConceptCompactness
            // 
            this.txtConceptCompactness.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptCompactness.Location = new System.Drawing.Point(118, 285);
            this.txtConceptCompactness.Name = "txtConceptCompactness";
            this.txtConceptCompactness.ReadOnly = true;
            this.txtConceptCompactness.Size = new System.Drawing.Size(61, 20);
            this.txtConceptCompactness.TabIndex = 25;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 288);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Avg. similarity:";
            // 
            // txtConceptUnusedDocs
            // 
            this.txtConceptUnusedDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptUnusedDocs.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptUnusedDocs.Location = new System.Drawing.Point(118, 259);
            this.txtConceptUnusedDocs.Name = "txtConceptUnusedDocs";
            this.txtConceptUnusedDocs.ReadOnly = true;
            this.txtConceptUnusedDocs.Size = new System.Drawing.Size(374, 20);
            this.txtConceptUnusedDocs.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 262);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Unused documents:";
            // 
            // txtConceptAllDocs
            // 
            this.txtConceptAllDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptAllDocs.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptAllDocs.Location = new System.Drawing.Point(118, 233);
            this.txtConceptAllDocs.Name = "txtConceptAllDocs";
            this.txtConceptAllDocs.ReadOnly = true;
            this.txtConceptAllDocs.Size = new System.Drawing.Size(374, 20);
            this.txtConceptAllDocs.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 236);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "All documents:";
            // 
            // btnCalcConceptSvmKeyWd
            // 
            this.btnCalcConceptSvmKeyWd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCalcConceptSvmKeyWd.Location = new System.Drawing.Point(13, 206);
            this.btnCalcConceptSvmKeyWd.Name = "btnCalcConceptSvmKeyWd";
            this.btnCalcConceptSvmKeyWd.Size = new System.Drawing.Size(79, 21);
            this.btnCalcConceptSvmKeyWd.TabIndex = 19;
            this.btnCalcConceptSvmKeyWd.Text = "Calc";
            this.btnCalcConceptSvmKeyWd.UseVisualStyleBackColor = true;
            this.btnCalcConceptSvmKeyWd.Click += new System.EventHandler(this.btnCalcConceptSvmKeyWd_Click);
            // 
            // txtConceptSvmKeyWd
            // 
            this.txtConceptSvmKeyWd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptSvmKeyWd.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptSvmKeyWd.Location = new System.Drawing.Point(98, 169);
            this.txtConceptSvmKeyWd.Multiline = true;
            this.txtConceptSvmKeyWd.Name = "txtConceptSvmKeyWd";
            this.txtConceptSvmKeyWd.ReadOnly = true;
            this.txtConceptSvmKeyWd.Size = new System.Drawing.Size(394, 58);
            this.txtConceptSvmKeyWd.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "SVM Keywords:";
            // 
            // txtConceptMedoid
            // 
            this.txtConceptMedoid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptMedoid.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptMedoid.Location = new System.Drawing.Point(98, 105);
            this.txtConceptMedoid.Multiline = true;
            this.txtConceptMedoid.Name = "txtConceptMedoid";
            this.txtConceptMedoid.ReadOnly = true;
            this.txtConceptMedoid.Size = new System.Drawing.Size(394, 58);
            this.txtConceptMedoid.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 31);
            this.label2.TabIndex = 15;
            this.label2.Text = "Central documents:";
            // 
            // txtConceptKeyWd
            // 
            this.txtConceptKeyWd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptKeyWd.BackColor = System.Drawing.SystemColors.Info;
            this.txtConceptKeyWd.Location = new System.Drawing.Point(98, 41);
            this.txtConceptKeyWd.Multiline = true;
            this.txtConceptKeyWd.Name = "txtConceptKeyWd";
            this.txtConceptKeyWd.ReadOnly = true;
            this.txtConceptKeyWd.Size = new System.Drawing.Size(394, 58);
            this.txtConceptKeyWd.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Top keywords:";
            // 
            // btnChangeConceptName
            // 
            this.btnChangeConceptName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChangeConceptName.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnChangeConceptName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnChangeConceptName.Location = new System.Drawing.Point(439, 11);
            this.btnChangeConceptName.Name = "btnChangeConceptName";
            this.btnChangeConceptName.Size = new System.Drawing.Size(53, 20);
            this.btnChangeConceptName.TabIndex = 14;
            this.btnChangeConceptName.Text = "Change";
            this.btnChangeConceptName.UseVisualStyleBackColor = true;
            this.btnChangeConceptName.Click += new System.EventHandler(this.btnChangeConceptName_Click);
            // 
            // txtConceptName
            // 
            this.txtConceptName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptName.Location = new System.Drawing.Point(98, 11);
            this.txtConceptName.Name = "txtConceptName";
            this.txtConceptName.Size = new System.Drawing.Size(335, 20);
            this.txtConceptName.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Name:";
            // 
            // pnlOntoViz
            // 
            this.pnlOntoViz.Controls.Add(this.panel6);
            this.pnlOntoViz.Controls.Add(this.tsOntoVizToolbar);
            this.pnlOntoViz.Location = new System.Drawing.Point(16, 449);
            this.pnlOntoViz.Name = "pnlOntoViz";
            this.pnlOntoViz.Size = new System.Drawing.Size(407, 375);
            this.pnlOntoViz.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pbCanvas);
            this.panel6.Controls.Add(this.rightBorder);
            this.panel6.Controls.Add(this.topLeftBorder);
            this.panel6.Controls.Add(this.leftBorder);
            this.panel6.Controls.Add(this.topBorder);
            this.panel6.Controls.Add(this.bottomLeftBorder);
            this.panel6.Controls.Add(this.bottomBorder);
            this.panel6.Controls.Add(this.bottomRightBorder);
            this.panel6.Controls.Add(this.topRightBorder);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 25);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(407, 350);
            this.panel6.TabIndex = 21;
            // 
            // pbCanvas
            // 
            this.pbCanvas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCanvas.BackColor = System.Drawing.Color.White;
            this.pbCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCanvas.Location = new System.Drawing.Point(8, 8);
            this.pbCanvas.Name = "pbCanvas";
            this.pbCanvas.Size = new System.Drawing.Size(392, 334);
            this.pbCanvas.TabIndex = 1;
            this.pbCanvas.TabStop = false;
            this.pbCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCanvas_Paint);
            this.pbCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseUp);
            // 
            // rightBorder
            // 
            this.rightBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightBorder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rightBorder.BackgroundImage")));
            this.rightBorder.Location = new System.Drawing.Point(400, 8);
            this.rightBorder.Name = "rightBorder";
            this.rightBorder.Size = new System.Drawing.Size(8, 334);
            this.rightBorder.TabIndex = 17;
            this.rightBorder.TabStop = false;
            // 
            // topLeftBorder
            // 
            this.topLeftBorder.Image = ((System.Drawing.Image)(resources.GetObject("topLeftBorder.Image")));
            this.topLeftBorder.Location = new System.Drawing.Point(0, 0);
            this.topLeftBorder.Name = "topLeftBorder";
            this.topLeftBorder.Size = new System.Drawing.Size(8, 8);
            this.topLeftBorder.TabIndex = 10;
            this.topLeftBorder.TabStop = false;
            // 
            // leftBorder
            // 
            this.leftBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.leftBorder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("leftBorder.BackgroundImage")));
            this.leftBorder.Location = new System.Drawing.Point(0, 8);
            this.leftBorder.Name = "leftBorder";
            this.leftBorder.Size = new System.Drawing.Size(8, 334);
            this.leftBorder.TabIndex = 16;
            this.leftBorder.TabStop = false;
            // 
            // topBorder
            // 
            this.topBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topBorder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topBorder.BackgroundImage")));
            this.topBorder.Location = new System.Drawing.Point(8, 0);
            this.topBorder.Name = "topBorder";
            this.topBorder.Size = new System.Drawing.Size(392, 8);
            this.topBorder.TabIndex = 11;
            this.topBorder.TabStop = false;
            // 
            // bottomLeftBorder
            // 
            this.bottomLeftBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bottomLeftBorder.Image = ((System.Drawing.Image)(resources.GetObject("bottomLeftBorder.Image")));
            this.bottomLeftBorder.Location = new System.Drawing.Point(0, 342);
            this.bottomLeftBorder.Name = "bottomLeftBorder";
            this.bottomLeftBorder.Size = new System.Drawing.Size(8, 8);
            this.bottomLeftBorder.TabIndex = 15;
            this.bottomLeftBorder.TabStop = false;
            // 
            // bottomBorder
            // 
            this.bottomBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomBorder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bottomBorder.BackgroundImage")));
            this.bottomBorder.Location = new System.Drawing.Point(8, 342);
            this.bottomBorder.Name = "bottomBorder";
            this.bottomBorder.Size = new System.Drawing.Size(392, 8);
            this.bottomBorder.TabIndex = 12;
            this.bottomBorder.TabStop = false;
            // 
            // bottomRightBorder
            // 
            this.bottomRightBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomRightBorder.Image = ((System.Drawing.Image)(resources.GetObject("bottomRightBorder.Image")));
            this.bottomRightBorder.Location = new System.Drawing.Point(399, 342);
            this.bottomRightBorder.Name = "bottomRightBorder";
            this.bottomRightBorder.Size = new System.Drawing.Size(8, 8);
            this.bottomRightBorder.TabIndex = 14;
            this.bottomRightBorder.TabStop = false;
            // 
            // topRightBorder
            // 
            this.topRightBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topRightBorder.Image = ((System.Drawing.Image)(resources.GetObject("topRightBorder.Image")));
            this.topRightBorder.Location = new System.Drawing.Point(400, 0);
            this.topRightBorder.Name = "topRightBorder";
            this.topRightBorder.Size = new System.Drawing.Size(8, 8);
            this.topRightBorder.TabIndex = 13;
            this.topRightBorder.TabStop = false;
            // 
            // tsOntoVizToolbar
            // 
            this.tsOntoVizToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOntoVizToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtGraphFontSize,
            this.toolStripSeparator11,
            this.btnShowRltType,
            this.toolStripLabel4,
            this.txtGraphRelationFontSize});
            this.tsOntoVizToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsOntoVizToolbar.Name = "tsOntoVizToolbar";
            this.tsOntoVizToolbar.ShowItemToolTips = false;
            this.tsOntoVizToolbar.Size = new System.Drawing.Size(407, 25);
            this.tsOntoVizToolbar.TabIndex = 20;
            this.tsOntoVizToolbar.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel1.Text = "Font size:";
            // 
            // txtGraphFontSize
            // 
            this.txtGraphFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGraphFontSize.MaxLength = 2;
            this.txtGraphFontSize.Name = "txtGraphFontSize";
            this.txtGraphFontSize.Size = new System.Drawing.Size(30, 25);
            this.txtGraphFontSize.Text = "12";
            this.txtGraphFontSize.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGraphFontSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGraphFontSize_KeyUp);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // btnShowRltType
            // 
            this.btnShowRltType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnShowRltType.Image = ((System.Drawing.Image)(resources.GetObject("btnShowRltType.Image")));
            this.btnShowRltType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowRltType.Name = "btnShowRltType";
            this.btnShowRltType.Size = new System.Drawing.Size(80, 22);
            this.btnShowRltType.Text = "Relation type";
            this.btnShowRltType.Visible = false;
            this.btnShowRltType.Click += new System.EventHandler(this.btnShowRltType_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel4.Text = "Font size:";
            this.toolStripLabel4.Visible = false;
            // 
            // txtGraphRelationFontSize
            // 
            this.txtGraphRelationFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGraphRelationFontSize.MaxLength = 2;
            this.txtGraphRelationFontSize.Name = "txtGraphRelationFontSize";
            this.txtGraphRelationFontSize.Size = new System.Drawing.Size(30, 25);
            this.txtGraphRelationFontSize.Text = "9";
            this.txtGraphRelationFontSize.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGraphRelationFontSize.Visible = false;
            this.txtGraphRelationFontSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGraphFontSize_KeyUp);
            // 
            // pnlConceptRelations
            // 
            this.pnlConceptRelations.Controls.Add(this.lvConceptRelationList);
            this.pnlConceptRelations.Controls.Add(this.tsConceptRelationToolbar);
            this.pnlConceptRelations.Location = new System.Drawing.Point(515, 527);
            this.pnlConceptRelations.Name = "pnlConceptRelations";
            this.pnlConceptRelations.Size = new System.Drawing.Size(502, 279);
            this.pnlConceptRelations.TabIndex = 14;
            // 
            // lvConceptRelationList
            // 
            this.lvConceptRelationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvConceptRelationList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvConceptRelationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConceptRelationList.FullRowSelect = true;
            this.lvConceptRelationList.GridLines = true;
            this.lvConceptRelationList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvConceptRelationList.Location = new System.Drawing.Point(0, 25);
            this.lvConceptRelationList.MultiSelect = false;
            this.lvConceptRelationList.Name = "lvConceptRelationList";
            this.lvConceptRelationList.ShowGroups = false;
            this.lvConceptRelationList.ShowItemToolTips = true;
            this.lvConceptRelationList.Size = new System.Drawing.Size(502, 254);
            this.lvConceptRelationList.TabIndex = 1;
            this.lvConceptRelationList.UseCompatibleStateImageBehavior = false;
            this.lvConceptRelationList.View = System.Windows.Forms.View.Details;
            this.lvConceptRelationList.SizeChanged += new System.EventHandler(this.lvConceptRelationList_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Concept name";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Dir.";
            // 
            // tsConceptRelationToolbar
            // 
            this.tsConceptRelationToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsConceptRelationToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbConceptRelationType,
            this.btnConceptRelationAdd,
            this.cbConceptRelationDir,
            this.toolStripSeparator8,
            this.btnConceptRelationDelete});
            this.tsConceptRelationToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsConceptRelationToolbar.Name = "tsConceptRelationToolbar";
            this.tsConceptRelationToolbar.Size = new System.Drawing.Size(502, 25);
            this.tsConceptRelationToolbar.TabIndex = 2;
            this.tsConceptRelationToolbar.Text = "toolStrip1";
            // 
            // cbConceptRelationType
            // 
            this.cbConceptRelationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConceptRelationType.Name = "cbConceptRelationType";
            this.cbConceptRelationType.Size = new System.Drawing.Size(100, 25);
            this.cbConceptRelationType.SelectedIndexChanged += new System.EventHandler(this.cbConceptRelationType_SelectedIndexChanged);
            // 
            // btnConceptRelationAdd
            // 
            this.btnConceptRelationAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptRelationAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptRelationAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptRelationAdd.Image")));
            this.btnConceptRelationAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptRelationAdd.Name = "btnConceptRelationAdd";
            this.btnConceptRelationAdd.Size = new System.Drawing.Size(33, 22);
            this.btnConceptRelationAdd.Text = "Add";
            this.btnConceptRelationAdd.Click += new System.EventHandler(this.btnConceptRelationAdd_Click);
            // 
            // cbConceptRelationDir
            // 
            this.cbConceptRelationDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConceptRelationDir.Name = "cbConceptRelationDir";
            this.cbConceptRelationDir.Size = new System.Drawing.Size(75, 25);
            this.cbConceptRelationDir.SelectedIndexChanged += new System.EventHandler(this.cbConceptRelationDir_SelectedIndexChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnConceptRelationDelete
            // 
            this.btnConceptRelationDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptRelationDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptRelationDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptRelationDelete.Image")));
            this.btnConceptRelationDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptRelationDelete.Name = "btnConceptRelationDelete";
            this.btnConceptRelationDelete.Size = new System.Drawing.Size(44, 22);
            this.btnConceptRelationDelete.Text = "Delete";
            this.btnConceptRelationDelete.Click += new System.EventHandler(this.btnConceptRelationDelete_Click);
            // 
            // pnlConceptSubconcepts
            // 
            this.pnlConceptSubconcepts.Controls.Add(this.lvConceptSuggestList);
            this.pnlConceptSubconcepts.Controls.Add(this.panel8);
            this.pnlConceptSubconcepts.Controls.Add(this.tsConceptSuggestToolbar);
            this.pnlConceptSubconcepts.Location = new System.Drawing.Point(605, 149);
            this.pnlConceptSubconcepts.Name = "pnlConceptSubconcepts";
            this.pnlConceptSubconcepts.Size = new System.Drawing.Size(502, 288);
            this.pnlConceptSubconcepts.TabIndex = 13;
            // 
            // lvConceptSuggestList
            // 
            this.lvConceptSuggestList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvConceptSuggestList.CheckBoxes = true;
            this.lvConceptSuggestList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chKeyWd,
            this.chNoDocs,
            this.chDocsPerc});
            this.lvConceptSuggestList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConceptSuggestList.FullRowSelect = true;
            this.lvConceptSuggestList.GridLines = true;
            this.lvConceptSuggestList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvConceptSuggestList.Location = new System.Drawing.Point(0, 51);
            this.lvConceptSuggestList.MultiSelect = false;
            this.lvConceptSuggestList.Name = "lvConceptSuggestList";
            this.lvConceptSuggestList.ShowGroups = false;
            this.lvConceptSuggestList.ShowItemToolTips = true;
            this.lvConceptSuggestList.Size = new System.Drawing.Size(502, 237);
            this.lvConceptSuggestList.TabIndex = 0;
            this.lvConceptSuggestList.UseCompatibleStateImageBehavior = false;
            this.lvConceptSuggestList.View = System.Windows.Forms.View.Details;
            this.lvConceptSuggestList.SelectedIndexChanged += new System.EventHandler(this.lvConceptDocs_SelectedIndexChanged);
            this.lvConceptSuggestList.SizeChanged += new System.EventHandler(this.lvConceptSuggestList_SizeChanged);
            // 
            // chKeyWd
            // 
            this.chKeyWd.Text = "Keywords";
            this.chKeyWd.Width = 180;
            // 
            // chNoDocs
            // 
            this.chNoDocs.Text = "No. docs";
            // 
            // chDocsPerc
            // 
            this.chDocsPerc.Text = "[%]";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label9);
            this.panel8.Controls.Add(this.rbConceptUseUnusedDocs);
            this.panel8.Controls.Add(this.rbConceptUseAllDocs);
            this.panel8.Controls.Add(this.nudConceptSuggestSize);
            this.panel8.Controls.Add(this.lblNoSuggestions);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 25);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(502, 26);
            this.panel8.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(324, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Docs:";
            // 
            // rbConceptUseUnusedDocs
            // 
            this.rbConceptUseUnusedDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbConceptUseUnusedDocs.AutoSize = true;
            this.rbConceptUseUnusedDocs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbConceptUseUnusedDocs.Location = new System.Drawing.Point(401, 5);
            this.rbConceptUseUnusedDocs.Name = "rbConceptUseUnusedDocs";
            this.rbConceptUseUnusedDocs.Size = new System.Drawing.Size(61, 17);
            this.rbConceptUseUnusedDocs.TabIndex = 4;
            this.rbConceptUseUnusedDocs.Text = "Unused";
            this.rbConceptUseUnusedDocs.UseVisualStyleBackColor = true;
            this.rbConceptUseUnusedDocs.CheckedChanged += new System.EventHandler(this.rbConceptUseAllDocs_CheckedChanged);
            // 
            // rbConceptUseAllDocs
            // 
            this.rbConceptUseAllDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbConceptUseAllDocs.AutoSize = true;
            this.rbConceptUseAllDocs.Checked = true;
            this.rbConceptUseAllDocs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbConceptUseAllDocs.Location = new System.Drawing.Point(365, 5);
            this.rbConceptUseAllDocs.Name = "rbConceptUseAllDocs";
            this.rbConceptUseAllDocs.Size = new System.Drawing.Size(35, 17);
            this.rbConceptUseAllDocs.TabIndex = 3;
            this.rbConceptUseAllDocs.TabStop = true;
            this.rbConceptUseAllDocs.Text = "All";
            this.rbConceptUseAllDocs.UseVisualStyleBackColor = true;
            this.rbConceptUseAllDocs.CheckedChanged += new System.EventHandler(this.rbConceptUseAllDocs_CheckedChanged);
            // 
            // nudConceptSuggestSize
            // 
            this.nudConceptSuggestSize.Location = new System.Drawing.Point(95, 3);
            this.nudConceptSuggestSize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudConceptSuggestSize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudConceptSuggestSize.Name = "nudConceptSuggestSize";
            this.nudConceptSuggestSize.ReadOnly = true;
            this.nudConceptSuggestSize.Size = new System.Drawing.Size(45, 20);
            this.nudConceptSuggestSize.TabIndex = 2;
            this.nudConceptSuggestSize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudConceptSuggestSize.ValueChanged += new System.EventHandler(this.nudConceptSuggestSize_ValueChanged);
            // 
            // lblNoSuggestions
            // 
            this.lblNoSuggestions.AutoSize = true;
            this.lblNoSuggestions.Location = new System.Drawing.Point(3, 7);
            this.lblNoSuggestions.Name = "lblNoSuggestions";
            this.lblNoSuggestions.Size = new System.Drawing.Size(86, 13);
            this.lblNoSuggestions.TabIndex = 0;
            this.lblNoSuggestions.Text = "No. suggestions:";
            // 
            // tsConceptSuggestToolbar
            // 
            this.tsConceptSuggestToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsConceptSuggestToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbConceptSuggestType,
            this.btnConceptSuggest,
            this.toolStripSeparator7,
            this.btnConceptSuggestQuery,
            this.toolStripSeparator4,
            this.btnConceptSuggestAdd,
            this.btnConceptSuggestBreak,
            this.btnConceptSuggestPrune});
            this.tsConceptSuggestToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsConceptSuggestToolbar.Name = "tsConceptSuggestToolbar";
            this.tsConceptSuggestToolbar.ShowItemToolTips = false;
            this.tsConceptSuggestToolbar.Size = new System.Drawing.Size(502, 25);
            this.tsConceptSuggestToolbar.TabIndex = 2;
            this.tsConceptSuggestToolbar.Text = "toolStrip5";
            // 
            // cbConceptSuggestType
            // 
            this.cbConceptSuggestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConceptSuggestType.Name = "cbConceptSuggestType";
            this.cbConceptSuggestType.Size = new System.Drawing.Size(75, 25);
            this.cbConceptSuggestType.SelectedIndexChanged += new System.EventHandler(this.cbConceptSuggestType_SelectedIndexChanged);
            // 
            // btnConceptSuggest
            // 
            this.btnConceptSuggest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptSuggest.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptSuggest.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptSuggest.Image")));
            this.btnConceptSuggest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptSuggest.Name = "btnConceptSuggest";
            this.btnConceptSuggest.Size = new System.Drawing.Size(53, 22);
            this.btnConceptSuggest.Text = "Suggest";
            this.btnConceptSuggest.Click += new System.EventHandler(this.btnConceptSuggest_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnConceptSuggestQuery
            // 
            this.btnConceptSuggestQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptSuggestQuery.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptSuggestQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptSuggestQuery.Image")));
            this.btnConceptSuggestQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptSuggestQuery.Name = "btnConceptSuggestQuery";
            this.btnConceptSuggestQuery.Size = new System.Drawing.Size(43, 22);
            this.btnConceptSuggestQuery.Text = "Query";
            this.btnConceptSuggestQuery.Click += new System.EventHandler(this.btnConceptSuggestQuery_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnConceptSuggestAdd
            // 
            this.btnConceptSuggestAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptSuggestAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptSuggestAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptSuggestAdd.Image")));
            this.btnConceptSuggestAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptSuggestAdd.Name = "btnConceptSuggestAdd";
            this.btnConceptSuggestAdd.Size = new System.Drawing.Size(33, 22);
            this.btnConceptSuggestAdd.Text = "Add";
            this.btnConceptSuggestAdd.Click += new System.EventHandler(this.btnConceptSuggestAdd_Click);
            // 
            // btnConceptSuggestBreak
            // 
            this.btnConceptSuggestBreak.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptSuggestBreak.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptSuggestBreak.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptSuggestBreak.Image")));
            this.btnConceptSuggestBreak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptSuggestBreak.Name = "btnConceptSuggestBreak";
            this.btnConceptSuggestBreak.Size = new System.Drawing.Size(52, 22);
            this.btnConceptSuggestBreak.Text = "Replace";
            this.btnConceptSuggestBreak.Click += new System.EventHandler(this.btnConceptSuggestBreak_Click);
            // 
            // btnConceptSuggestPrune
            // 
            this.btnConceptSuggestPrune.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptSuggestPrune.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptSuggestPrune.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptSuggestPrune.Image")));
            this.btnConceptSuggestPrune.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptSuggestPrune.Name = "btnConceptSuggestPrune";
            this.btnConceptSuggestPrune.Size = new System.Drawing.Size(42, 22);
            this.btnConceptSuggestPrune.Text = "Prune";
            this.btnConceptSuggestPrune.Click += new System.EventHandler(this.btnConceptSuggestPrune_Click);
            // 
            // pnlConceptVisualization
            // 
            this.pnlConceptVisualization.Controls.Add(this.dafConceptDocAtlas);
            this.pnlConceptVisualization.Controls.Add(this.pnlVizualizationSuggest);
            this.pnlConceptVisualization.Controls.Add(this.tsConceptVizMapToolbar);
            this.pnlConceptVisualization.Location = new System.Drawing.Point(447, 458);
            this.pnlConceptVisualization.Name = "pnlConceptVisualization";
            this.pnlConceptVisualization.Size = new System.Drawing.Size(391, 217);
            this.pnlConceptVisualization.TabIndex = 7;
            this.pnlConceptVisualization.Visible = false;
            // 
            // dafConceptDocAtlas
            // 
            this.dafConceptDocAtlas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dafConceptDocAtlas.KeyWdFontSize = 10;
            this.dafConceptDocAtlas.Location = new System.Drawing.Point(0, 102);
            this.dafConceptDocAtlas.MgGlassKeyWds = 10;
            this.dafConceptDocAtlas.Mode = DocAtlasControl.VizMapMode.SelectMode;
            this.dafConceptDocAtlas.Name = "dafConceptDocAtlas";
            this.dafConceptDocAtlas.PointFontSize = 12;
            this.dafConceptDocAtlas.PointNmFontScale = 12;
            this.dafConceptDocAtlas.PointWgtThreshold = 0D;
            this.dafConceptDocAtlas.ShowControlPanel = false;
            this.dafConceptDocAtlas.ShowDebugP = false;
            this.dafConceptDocAtlas.ShowFrames = false;
            this.dafConceptDocAtlas.ShowKeyWdNm = true;
            this.dafConceptDocAtlas.ShowLadscapesAndQueries = false;
            this.dafConceptDocAtlas.ShowMapProperties = true;
            this.dafConceptDocAtlas.ShowMgGlass = true;
            this.dafConceptDocAtlas.ShowPointNm = false;
            this.dafConceptDocAtlas.ShowSelDocInfo = false;
            this.dafConceptDocAtlas.ShowThresholds = false;
            this.dafConceptDocAtlas.Size = new System.Drawing.Size(391, 115);
            this.dafConceptDocAtlas.TabIndex = 2;
            this.dafConceptDocAtlas.DocSelected += new DocAtlasControl.DocSelectedEventHandler(this.dafConceptDocAtlas_DocSelected);
            // 
            // pnlVizualizationSuggest
            // 
            this.pnlVizualizationSuggest.Controls.Add(this.label15);
            this.pnlVizualizationSuggest.Controls.Add(this.button1);
            this.pnlVizualizationSuggest.Controls.Add(this.btnVisualizationSuggPrune);
            this.pnlVizualizationSuggest.Controls.Add(this.txtVisualizationSuggKeyWds);
            this.pnlVizualizationSuggest.Controls.Add(this.label8);
            this.pnlVizualizationSuggest.Controls.Add(this.txtVisualizationSuggName);
            this.pnlVizualizationSuggest.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVizualizationSuggest.Location = new System.Drawing.Point(0, 25);
            this.pnlVizualizationSuggest.Name = "pnlVizualizationSuggest";
            this.pnlVizualizationSuggest.Size = new System.Drawing.Size(391, 77);
            this.pnlVizualizationSuggest.TabIndex = 3;
            this.pnlVizualizationSuggest.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 13);
            this.label15.TabIndex = 37;
            this.label15.Text = "Name:";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(267, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 20);
            this.button1.TabIndex = 36;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnVisualizationSuggAdd_Click);
            // 
            // btnVisualizationSuggPrune
            // 
            this.btnVisualizationSuggPrune.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVisualizationSuggPrune.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnVisualizationSuggPrune.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnVisualizationSuggPrune.Location = new System.Drawing.Point(326, 6);
            this.btnVisualizationSuggPrune.Name = "btnVisualizationSuggPrune";
            this.btnVisualizationSuggPrune.Size = new System.Drawing.Size(53, 20);
            this.btnVisualizationSuggPrune.TabIndex = 36;
            this.btnVisualizationSuggPrune.Text = "Prune";
            this.btnVisualizationSuggPrune.UseVisualStyleBackColor = true;
            this.btnVisualizationSuggPrune.Click += new System.EventHandler(this.btnVisualizationSuggPrune_Click);
            // 
            // txtVisualizationSuggKeyWds
            // 
            this.txtVisualizationSuggKeyWds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVisualizationSuggKeyWds.BackColor = System.Drawing.SystemColors.Info;
            this.txtVisualizationSuggKeyWds.Location = new System.Drawing.Point(71, 32);
            this.txtVisualizationSuggKeyWds.Multiline = true;
            this.txtVisualizationSuggKeyWds.Name = "txtVisualizationSuggKeyWds";
            this.txtVisualizationSuggKeyWds.ReadOnly = true;
            this.txtVisualizationSuggKeyWds.Size = new System.Drawing.Size(308, 39);
            this.txtVisualizationSuggKeyWds.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Keywords:";
            // 
            // txtVisualizationSuggName
            // 
            this.txtVisualizationSuggName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVisualizationSuggName.Location = new System.Drawing.Point(72, 6);
            this.txtVisualizationSuggName.Name = "txtVisualizationSuggName";
            this.txtVisualizationSuggName.Size = new System.Drawing.Size(189, 20);
            this.txtVisualizationSuggName.TabIndex = 33;
            // 
            // tsConceptVizMapToolbar
            // 
            this.tsConceptVizMapToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsConceptVizMapToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConceptVizMapZoomMode,
            this.btnConceptVizMapSelectMode});
            this.tsConceptVizMapToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsConceptVizMapToolbar.Name = "tsConceptVizMapToolbar";
            this.tsConceptVizMapToolbar.Size = new System.Drawing.Size(391, 25);
            this.tsConceptVizMapToolbar.TabIndex = 1;
            this.tsConceptVizMapToolbar.Text = "toolStrip1";
            // 
            // btnConceptVizMapZoomMode
            // 
            this.btnConceptVizMapZoomMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptVizMapZoomMode.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptVizMapZoomMode.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptVizMapZoomMode.Image")));
            this.btnConceptVizMapZoomMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptVizMapZoomMode.Name = "btnConceptVizMapZoomMode";
            this.btnConceptVizMapZoomMode.Size = new System.Drawing.Size(77, 22);
            this.btnConceptVizMapZoomMode.Text = "Zoom mode";
            this.btnConceptVizMapZoomMode.Click += new System.EventHandler(this.btnConceptVizMapZoomMode_Click);
            // 
            // btnConceptVizMapSelectMode
            // 
            this.btnConceptVizMapSelectMode.Checked = true;
            this.btnConceptVizMapSelectMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnConceptVizMapSelectMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptVizMapSelectMode.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptVizMapSelectMode.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptVizMapSelectMode.Image")));
            this.btnConceptVizMapSelectMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptVizMapSelectMode.Name = "btnConceptVizMapSelectMode";
            this.btnConceptVizMapSelectMode.Size = new System.Drawing.Size(76, 22);
            this.btnConceptVizMapSelectMode.Text = "Select mode";
            this.btnConceptVizMapSelectMode.Click += new System.EventHandler(this.btnConceptVizMapSelectMode_Click);
            // 
            // pnlConceptDocs
            // 
            this.pnlConceptDocs.Controls.Add(this.scDocsSimGraph);
            this.pnlConceptDocs.Controls.Add(this.tsConceptDocsToolbar);
            this.pnlConceptDocs.Location = new System.Drawing.Point(59, 39);
            this.pnlConceptDocs.Name = "pnlConceptDocs";
            this.pnlConceptDocs.Size = new System.Drawing.Size(616, 352);
            this.pnlConceptDocs.TabIndex = 4;
            this.pnlConceptDocs.Visible = false;
            // 
            // scDocsSimGraph
            // 
            this.scDocsSimGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDocsSimGraph.Location = new System.Drawing.Point(0, 25);
            this.scDocsSimGraph.Name = "scDocsSimGraph";
            this.scDocsSimGraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scDocsSimGraph.Panel1
            // 
            this.scDocsSimGraph.Panel1.Controls.Add(this.scConceptDocs);
            // 
            // scDocsSimGraph.Panel2
            // 
            this.scDocsSimGraph.Panel2.Controls.Add(this.sgConceptDocsSimGraphs);
            this.scDocsSimGraph.Panel2.Controls.Add(this.pictureBox1);
            this.scDocsSimGraph.Panel2Collapsed = true;
            this.scDocsSimGraph.Size = new System.Drawing.Size(616, 327);
            this.scDocsSimGraph.SplitterDistance = 102;
            this.scDocsSimGraph.TabIndex = 2;
            this.scDocsSimGraph.SizeChanged += new System.EventHandler(this.scDocsSimGraph_SizeChanged);
            // 
            // scConceptDocs
            // 
            this.scConceptDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scConceptDocs.Location = new System.Drawing.Point(0, 0);
            this.scConceptDocs.Name = "scConceptDocs";
            // 
            // scConceptDocs.Panel1
            // 
            this.scConceptDocs.Panel1.Controls.Add(this.lvConceptDocs);
            this.scConceptDocs.Panel1.Controls.Add(this.panel11);
            // 
            // scConceptDocs.Panel2
            // 
            this.scConceptDocs.Panel2.Controls.Add(this.panel9);
            this.scConceptDocs.Size = new System.Drawing.Size(616, 327);
            this.scConceptDocs.SplitterDistance = 306;
            this.scConceptDocs.TabIndex = 0;
            // 
            // lvConceptDocs
            // 
            this.lvConceptDocs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvConceptDocs.CheckBoxes = true;
            this.lvConceptDocs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDocument,
            this.chSimilarity});
            this.lvConceptDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConceptDocs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvConceptDocs.Location = new System.Drawing.Point(0, 0);
            this.lvConceptDocs.Name = "lvConceptDocs";
            this.lvConceptDocs.ShowItemToolTips = true;
            this.lvConceptDocs.Size = new System.Drawing.Size(306, 240);
            this.lvConceptDocs.TabIndex = 0;
            this.lvConceptDocs.UseCompatibleStateImageBehavior = false;
            this.lvConceptDocs.View = System.Windows.Forms.View.Details;
            this.lvConceptDocs.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvConceptDocs_ItemChecked);
            this.lvConceptDocs.SelectedIndexChanged += new System.EventHandler(this.lvConceptDocs_SelectedIndexChanged);
            this.lvConceptDocs.SizeChanged += new System.EventHandler(this.lvConceptDocs_SizeChanged);
            this.lvConceptDocs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvConceptDocs_MouseClick);
            // 
            // chDocument
            // 
            this.chDocument.Text = "Document";
            this.chDocument.Width = 200;
            // 
            // chSimilarity
            // 
            this.chSimilarity.Text = "Similarity";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnConceptDocsKeyWdRefresh);
            this.panel11.Controls.Add(this.txtConcepDocsKeywords);
            this.panel11.Controls.Add(this.label14);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0, 240);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(306, 87);
            this.panel11.TabIndex = 1;
            // 
            // btnConceptDocsKeyWdRefresh
            // 
            this.btnConceptDocsKeyWdRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConceptDocsKeyWdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnConceptDocsKeyWdRefresh.Location = new System.Drawing.Point(239, 3);
            this.btnConceptDocsKeyWdRefresh.Name = "btnConceptDocsKeyWdRefresh";
            this.btnConceptDocsKeyWdRefresh.Size = new System.Drawing.Size(62, 16);
            this.btnConceptDocsKeyWdRefresh.TabIndex = 19;
            this.btnConceptDocsKeyWdRefresh.Text = "Refresh";
            this.btnConceptDocsKeyWdRefresh.UseVisualStyleBackColor = true;
            this.btnConceptDocsKeyWdRefresh.Click += new System.EventHandler(this.btnConceptDocsKeyWdRefresh_Click);
            // 
            // txtConcepDocsKeywords
            // 
            this.txtConcepDocsKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConcepDocsKeywords.BackColor = System.Drawing.SystemColors.Info;
            this.txtConcepDocsKeywords.Location = new System.Drawing.Point(6, 22);
            this.txtConcepDocsKeywords.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.txtConcepDocsKeywords.Multiline = true;
            this.txtConcepDocsKeywords.Name = "txtConcepDocsKeywords";
            this.txtConcepDocsKeywords.ReadOnly = true;
            this.txtConcepDocsKeywords.Size = new System.Drawing.Size(295, 59);
            this.txtConcepDocsKeywords.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(169, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Keywords for selected documents:";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.pictureBox2);
            this.panel9.Controls.Add(this.pictureBox3);
            this.panel9.Controls.Add(this.pictureBox4);
            this.panel9.Controls.Add(this.pictureBox5);
            this.panel9.Controls.Add(this.pictureBox6);
            this.panel9.Controls.Add(this.pictureBox7);
            this.panel9.Controls.Add(this.pictureBox8);
            this.panel9.Controls.Add(this.pictureBox9);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(306, 327);
            this.panel9.TabIndex = 22;
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.txtConceptDocsBody);
            this.panel10.Controls.Add(this.txtConceptDocsTitle);
            this.panel10.Location = new System.Drawing.Point(8, 8);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(291, 311);
            this.panel10.TabIndex = 18;
            // 
            // txtConceptDocsBody
            // 
            this.txtConceptDocsBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptDocsBody.BackColor = System.Drawing.Color.White;
            this.txtConceptDocsBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConceptDocsBody.Font = new System.Drawing.Font("Palatino Linotype", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtConceptDocsBody.Location = new System.Drawing.Point(14, 72);
            this.txtConceptDocsBody.Multiline = true;
            this.txtConceptDocsBody.Name = "txtConceptDocsBody";
            this.txtConceptDocsBody.ReadOnly = true;
            this.txtConceptDocsBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConceptDocsBody.Size = new System.Drawing.Size(258, 224);
            this.txtConceptDocsBody.TabIndex = 2;
            // 
            // txtConceptDocsTitle
            // 
            this.txtConceptDocsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptDocsTitle.BackColor = System.Drawing.Color.White;
            this.txtConceptDocsTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConceptDocsTitle.Font = new System.Drawing.Font("Palatino Linotype", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConceptDocsTitle.Location = new System.Drawing.Point(25, 15);
            this.txtConceptDocsTitle.Multiline = true;
            this.txtConceptDocsTitle.Name = "txtConceptDocsTitle";
            this.txtConceptDocsTitle.ReadOnly = true;
            this.txtConceptDocsTitle.Size = new System.Drawing.Size(247, 51);
            this.txtConceptDocsTitle.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.Location = new System.Drawing.Point(299, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 311);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(8, 8);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(8, 311);
            this.pictureBox4.TabIndex = 16;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
            this.pictureBox5.Location = new System.Drawing.Point(8, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(291, 8);
            this.pictureBox5.TabIndex = 11;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(0, 319);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(8, 8);
            this.pictureBox6.TabIndex = 15;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.BackgroundImage")));
            this.pictureBox7.Location = new System.Drawing.Point(8, 319);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(291, 8);
            this.pictureBox7.TabIndex = 12;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(298, 319);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(8, 8);
            this.pictureBox8.TabIndex = 14;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(299, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(8, 8);
            this.pictureBox9.TabIndex = 13;
            this.pictureBox9.TabStop = false;
            // 
            // sgConceptDocsSimGraphs
            // 
            this.sgConceptDocsSimGraphs.BackColor = System.Drawing.Color.White;
            this.sgConceptDocsSimGraphs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgConceptDocsSimGraphs.Location = new System.Drawing.Point(0, 0);
            this.sgConceptDocsSimGraphs.Name = "sgConceptDocsSimGraphs";
            this.sgConceptDocsSimGraphs.SelectedDocId = -1;
            this.sgConceptDocsSimGraphs.Size = new System.Drawing.Size(150, 46);
            this.sgConceptDocsSimGraphs.TabIndex = 1;
            this.sgConceptDocsSimGraphs.DocSelected += new SimGraph.SimGraphEventHandler(this.sgConceptDocsSimGraphs_DocSelected);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1041, 255);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tsConceptDocsToolbar
            // 
            this.tsConceptDocsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsConceptDocsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConceptDocsApply,
            this.btnConceptDocsReset,
            this.toolStripSeparator6,
            this.toolStripLabel2,
            this.cbConceptDocsContextAll,
            this.toolStripSeparator3,
            this.toolStripLabel3,
            this.cbConceptDocsSorting,
            this.toolStripSeparator5,
            this.btnConceptDocsHideShowPrew,
            this.btnConceptDocsShowSimGraph});
            this.tsConceptDocsToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsConceptDocsToolbar.Name = "tsConceptDocsToolbar";
            this.tsConceptDocsToolbar.Size = new System.Drawing.Size(616, 25);
            this.tsConceptDocsToolbar.TabIndex = 1;
            this.tsConceptDocsToolbar.Text = "toolStrip1";
            // 
            // btnConceptDocsApply
            // 
            this.btnConceptDocsApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDocsApply.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptDocsApply.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDocsApply.Image")));
            this.btnConceptDocsApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDocsApply.Name = "btnConceptDocsApply";
            this.btnConceptDocsApply.Size = new System.Drawing.Size(42, 22);
            this.btnConceptDocsApply.Text = "Apply";
            this.btnConceptDocsApply.Click += new System.EventHandler(this.btnConceptDocsApply_Click);
            // 
            // btnConceptDocsReset
            // 
            this.btnConceptDocsReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDocsReset.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptDocsReset.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDocsReset.Image")));
            this.btnConceptDocsReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDocsReset.Name = "btnConceptDocsReset";
            this.btnConceptDocsReset.Size = new System.Drawing.Size(39, 22);
            this.btnConceptDocsReset.Text = "Reset";
            this.btnConceptDocsReset.Click += new System.EventHandler(this.btnConceptDocsReset_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel2.Text = "Show:";
            // 
            // cbConceptDocsContextAll
            // 
            this.cbConceptDocsContextAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConceptDocsContextAll.Name = "cbConceptDocsContextAll";
            this.cbConceptDocsContextAll.Size = new System.Drawing.Size(130, 25);
            this.cbConceptDocsContextAll.SelectedIndexChanged += new System.EventHandler(this.cbConceptDocsContextAll_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator3.Visible = false;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(47, 22);
            this.toolStripLabel3.Text = "Sort by:";
            this.toolStripLabel3.Visible = false;
            // 
            // cbConceptDocsSorting
            // 
            this.cbConceptDocsSorting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConceptDocsSorting.Name = "cbConceptDocsSorting";
            this.cbConceptDocsSorting.Size = new System.Drawing.Size(75, 25);
            this.cbConceptDocsSorting.Visible = false;
            this.cbConceptDocsSorting.SelectedIndexChanged += new System.EventHandler(this.cbConceptDocsSorting_SelectedIndexChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnConceptDocsHideShowPrew
            // 
            this.btnConceptDocsHideShowPrew.Checked = true;
            this.btnConceptDocsHideShowPrew.CheckOnClick = true;
            this.btnConceptDocsHideShowPrew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnConceptDocsHideShowPrew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDocsHideShowPrew.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptDocsHideShowPrew.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDocsHideShowPrew.Image")));
            this.btnConceptDocsHideShowPrew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDocsHideShowPrew.Name = "btnConceptDocsHideShowPrew";
            this.btnConceptDocsHideShowPrew.Size = new System.Drawing.Size(76, 22);
            this.btnConceptDocsHideShowPrew.Text = "Doc preview";
            this.btnConceptDocsHideShowPrew.Visible = false;
            this.btnConceptDocsHideShowPrew.Click += new System.EventHandler(this.btnConceptDocsHideShowPrew_Click);
            // 
            // btnConceptDocsShowSimGraph
            // 
            this.btnConceptDocsShowSimGraph.CheckOnClick = true;
            this.btnConceptDocsShowSimGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDocsShowSimGraph.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.btnConceptDocsShowSimGraph.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDocsShowSimGraph.Image")));
            this.btnConceptDocsShowSimGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDocsShowSimGraph.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.btnConceptDocsShowSimGraph.Name = "btnConceptDocsShowSimGraph";
            this.btnConceptDocsShowSimGraph.Size = new System.Drawing.Size(65, 22);
            this.btnConceptDocsShowSimGraph.Text = "Sim graph";
            this.btnConceptDocsShowSimGraph.Click += new System.EventHandler(this.btnConceptDocsShowSimGraph_Click);
            // 
            // tsOntoDetailsToolbar
            // 
            this.tsOntoDetailsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOntoDetailsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOntoViz,
            this.btnConceptDetails,
            this.btnConceptSubconcepts,
            this.btnConceptRelations,
            this.btnConceptDocs,
            this.btnConceptDocAtlas});
            this.tsOntoDetailsToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsOntoDetailsToolbar.Name = "tsOntoDetailsToolbar";
            this.tsOntoDetailsToolbar.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.tsOntoDetailsToolbar.ShowItemToolTips = false;
            this.tsOntoDetailsToolbar.Size = new System.Drawing.Size(516, 25);
            this.tsOntoDetailsToolbar.TabIndex = 5;
            this.tsOntoDetailsToolbar.Text = "toolStrip3";
            // 
            // btnOntoViz
            // 
            this.btnOntoViz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnOntoViz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOntoViz.Image = ((System.Drawing.Image)(resources.GetObject("btnOntoViz.Image")));
            this.btnOntoViz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOntoViz.Name = "btnOntoViz";
            this.btnOntoViz.Size = new System.Drawing.Size(61, 22);
            this.btnOntoViz.Text = "Ontology";
            this.btnOntoViz.Click += new System.EventHandler(this.btnOntoViz_Click);
            // 
            // btnConceptDetails
            // 
            this.btnConceptDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConceptDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDetails.Image")));
            this.btnConceptDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDetails.Name = "btnConceptDetails";
            this.btnConceptDetails.Size = new System.Drawing.Size(50, 22);
            this.btnConceptDetails.Text = "Details";
            this.btnConceptDetails.Click += new System.EventHandler(this.btnConceptDetails_Click);
            // 
            // btnConceptSubconcepts
            // 
            this.btnConceptSubconcepts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptSubconcepts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConceptSubconcepts.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptSubconcepts.Image")));
            this.btnConceptSubconcepts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptSubconcepts.Name = "btnConceptSubconcepts";
            this.btnConceptSubconcepts.Size = new System.Drawing.Size(89, 22);
            this.btnConceptSubconcepts.Text = "Sub-concepts";
            this.btnConceptSubconcepts.Click += new System.EventHandler(this.btnConceptSubconcepts_Click);
            // 
            // btnConceptRelations
            // 
            this.btnConceptRelations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptRelations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConceptRelations.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptRelations.Image")));
            this.btnConceptRelations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptRelations.Name = "btnConceptRelations";
            this.btnConceptRelations.Size = new System.Drawing.Size(64, 22);
            this.btnConceptRelations.Text = "Relations";
            this.btnConceptRelations.Visible = false;
            this.btnConceptRelations.Click += new System.EventHandler(this.btnConceptRelations_Click);
            // 
            // btnConceptDocs
            // 
            this.btnConceptDocs.CheckOnClick = true;
            this.btnConceptDocs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConceptDocs.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDocs.Image")));
            this.btnConceptDocs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDocs.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.btnConceptDocs.Name = "btnConceptDocs";
            this.btnConceptDocs.Size = new System.Drawing.Size(74, 22);
            this.btnConceptDocs.Text = "Documents";
            this.btnConceptDocs.Click += new System.EventHandler(this.btnConceptDocs_Click);
            // 
            // btnConceptDocAtlas
            // 
            this.btnConceptDocAtlas.CheckOnClick = true;
            this.btnConceptDocAtlas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConceptDocAtlas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConceptDocAtlas.Image = ((System.Drawing.Image)(resources.GetObject("btnConceptDocAtlas.Image")));
            this.btnConceptDocAtlas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConceptDocAtlas.Name = "btnConceptDocAtlas";
            this.btnConceptDocAtlas.Size = new System.Drawing.Size(82, 22);
            this.btnConceptDocAtlas.Text = "Visualization";
            this.btnConceptDocAtlas.Click += new System.EventHandler(this.btnConceptDocAtlas_Click);
            // 
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslblOntoGenNewsLink,
            this.sslblOntoGenNewsHeadlines});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 539);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(784, 22);
            this.ssStatusBar.TabIndex = 4;
            this.ssStatusBar.Text = "mnuStatusBar";
            // 
            // sslblOntoGenNewsLink
            // 
            this.sslblOntoGenNewsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.sslblOntoGenNewsLink.Name = "sslblOntoGenNewsLink";
            this.sslblOntoGenNewsLink.Size = new System.Drawing.Size(88, 17);
            this.sslblOntoGenNewsLink.Text = "OntoGen news:";
            this.sslblOntoGenNewsLink.Visible = false;
            // 
            // sslblOntoGenNewsHeadlines
            // 
            this.sslblOntoGenNewsHeadlines.IsLink = true;
            this.sslblOntoGenNewsHeadlines.Name = "sslblOntoGenNewsHeadlines";
            this.sslblOntoGenNewsHeadlines.Size = new System.Drawing.Size(0, 17);
            this.sslblOntoGenNewsHeadlines.Click += new System.EventHandler(this.sslblOntoGenNewsLink_Click);
            // 
            // msMainMenu
            // 
            this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.mnuTools,
            this.mnuAbout});
            this.msMainMenu.Location = new System.Drawing.Point(0, 0);
            this.msMainMenu.Name = "msMainMenu";
            this.msMainMenu.Size = new System.Drawing.Size(784, 24);
            this.msMainMenu.TabIndex = 5;
            this.msMainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadDataToolStripMenuItem,
            this.loadOntologyToolStripMenuItem,
            this.toolStripSeparator1,
            this.mnuIncludeData,
            this.toolStripSeparator9,
            this.mnuSaveOntology,
            this.mnuExportOntology,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadDataToolStripMenuItem
            // 
            this.loadDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoadFolder,
            this.mnuLnDoc,
            this.mnuNmLoadLnDoc,
            this.mnuLoadBow,
            this.mnuLoadBowWgt});
            this.loadDataToolStripMenuItem.Name = "loadDataToolStripMenuItem";
            this.loadDataToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.loadDataToolStripMenuItem.Text = "New ontology";
            // 
            // mnuLoadFolder
            // 
            this.mnuLoadFolder.Name = "mnuLoadFolder";
            this.mnuLoadFolder.Size = new System.Drawing.Size(221, 22);
            this.mnuLoadFolder.Text = "Folder";
            this.mnuLoadFolder.Click += new System.EventHandler(this.mnuLoadFolder_Click);
            // 
            // mnuLnDoc
            // 
            this.mnuLnDoc.Name = "mnuLnDoc";
            this.mnuLnDoc.Size = new System.Drawing.Size(221, 22);
            this.mnuLnDoc.Text = "Line-Documents";
            this.mnuLnDoc.Click += new System.EventHandler(this.mnuLnDoc_Click);
            // 
            // mnuNmLoadLnDoc
            // 
            this.mnuNmLoadLnDoc.Name = "mnuNmLoadLnDoc";
            this.mnuNmLoadLnDoc.Size = new System.Drawing.Size(221, 22);
            this.mnuNmLoadLnDoc.Text = "Named Line-Documents";
            this.mnuNmLoadLnDoc.Click += new System.EventHandler(this.mnuNmLoadLnDoc_Click);
            // 
            // mnuLoadBow
            // 
            this.mnuLoadBow.Name = "mnuLoadBow";
            this.mnuLoadBow.Size = new System.Drawing.Size(221, 22);
            this.mnuLoadBow.Text = "Bag-of-Words";
            this.mnuLoadBow.Visible = false;
            this.mnuLoadBow.Click += new System.EventHandler(this.mnuLoadBow_Click);
            // 
            // mnuLoadBowWgt
            // 
            this.mnuLoadBowWgt.Name = "mnuLoadBowWgt";
            this.mnuLoadBowWgt.Size = new System.Drawing.Size(221, 22);
            this.mnuLoadBowWgt.Text = "Bag-of-Words with Weigths";
            this.mnuLoadBowWgt.Visible = false;
            this.mnuLoadBowWgt.Click += new System.EventHandler(this.mnuLoadBowWgt_Click);
            // 
            // loadOntologyToolStripMenuItem
            // 
            this.loadOntologyToolStripMenuItem.Name = "loadOntologyToolStripMenuItem";
            this.loadOntologyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.loadOntologyToolStripMenuItem.Text = "Load ontology";
            this.loadOntologyToolStripMenuItem.Click += new System.EventHandler(this.mnuLoadProton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // mnuIncludeData
            // 
            this.mnuIncludeData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIncludeFolder,
            this.mnuIncludeLnDoc});
            this.mnuIncludeData.Enabled = false;
            this.mnuIncludeData.Name = "mnuIncludeData";
            this.mnuIncludeData.Size = new System.Drawing.Size(158, 22);
            this.mnuIncludeData.Text = "Include";
            // 
            // mnuIncludeFolder
            // 
            this.mnuIncludeFolder.Name = "mnuIncludeFolder";
            this.mnuIncludeFolder.Size = new System.Drawing.Size(199, 22);
            this.mnuIncludeFolder.Text = "Folder";
            this.mnuIncludeFolder.Click += new System.EventHandler(this.mnuIncludeFolder_Click);
            // 
            // mnuIncludeLnDoc
            // 
            this.mnuIncludeLnDoc.Name = "mnuIncludeLnDoc";
            this.mnuIncludeLnDoc.Size = new System.Drawing.Size(199, 22);
            this.mnuIncludeLnDoc.Text = "Named Line-Document";
            this.mnuIncludeLnDoc.Click += new System.EventHandler(this.mnuIncludeLnDoc_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(155, 6);
            // 
            // mnuSaveOntology
            // 
            this.mnuSaveOntology.Enabled = false;
            this.mnuSaveOntology.Name = "mnuSaveOntology";
            this.mnuSaveOntology.Size = new System.Drawing.Size(158, 22);
            this.mnuSaveOntology.Text = "Save ontology";
            this.mnuSaveOntology.Click += new System.EventHandler(this.mnuSaveProton_Click);
            // 
            // mnuExportOntology
            // 
            this.mnuExportOntology.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportCsv,
            this.mnuExportTaxonomy,
            this.mnuExportCptDocs,
            this.mnuExportOntoViz,
            this.mnuExportCptViz,
            this.toolStripSeparator12,
            this.mnuExportOwlCpt,
            this.mnuExportOWLCptInst,
            this.mnuExportProlog});
            this.mnuExportOntology.Enabled = false;
            this.mnuExportOntology.Name = "mnuExportOntology";
            this.mnuExportOntology.Size = new System.Drawing.Size(158, 22);
            this.mnuExportOntology.Text = "Export ontology";
            // 
            // mnuExportCsv
            // 
            this.mnuExportCsv.Name = "mnuExportCsv";
            this.mnuExportCsv.Size = new System.Drawing.Size(222, 22);
            this.mnuExportCsv.Text = "Ontology";
            this.mnuExportCsv.Click += new System.EventHandler(this.mnuExportCsv_Click);
            // 
            // mnuExportTaxonomy
            // 
            this.mnuExportTaxonomy.Name = "mnuExportTaxonomy";
            this.mnuExportTaxonomy.Size = new System.Drawing.Size(222, 22);
            this.mnuExportTaxonomy.Text = "Concept hierarchy";
            this.mnuExportTaxonomy.Click += new System.EventHandler(this.mnuExportTaxonomy_Click);
            // 
            // mnuExportCptDocs
            // 
            this.mnuExportCptDocs.Name = "mnuExportCptDocs";
            this.mnuExportCptDocs.Size = new System.Drawing.Size(222, 22);
            this.mnuExportCptDocs.Text = "Concept documents";
            this.mnuExportCptDocs.Click += new System.EventHandler(this.mnuExportCptDocs_Click);
            // 
            // mnuExportOntoViz
            // 
            this.mnuExportOntoViz.Name = "mnuExportOntoViz";
            this.mnuExportOntoViz.Size = new System.Drawing.Size(222, 22);
            this.mnuExportOntoViz.Text = "Ontology visualization";
            this.mnuExportOntoViz.Click += new System.EventHandler(this.mnuExportOntoViz_Click);
            // 
            // mnuExportCptViz
            // 
            this.mnuExportCptViz.Enabled = false;
            this.mnuExportCptViz.Name = "mnuExportCptViz";
            this.mnuExportCptViz.Size = new System.Drawing.Size(222, 22);
            this.mnuExportCptViz.Text = "Concept visualization";
            this.mnuExportCptViz.Click += new System.EventHandler(this.mnuExportCptViz_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(219, 6);
            // 
            // mnuExportOwlCpt
            // 
            this.mnuExportOwlCpt.Name = "mnuExportOwlCpt";
            this.mnuExportOwlCpt.Size = new System.Drawing.Size(222, 22);
            this.mnuExportOwlCpt.Text = "OWL (concepts)";
            this.mnuExportOwlCpt.Click += new System.EventHandler(this.mnuExportOwl_Click);
            // 
            // mnuExportOWLCptInst
            // 
            this.mnuExportOWLCptInst.Name = "mnuExportOWLCptInst";
            this.mnuExportOWLCptInst.Size = new System.Drawing.Size(222, 22);
            this.mnuExportOWLCptInst.Text = "OWL (concepts + instances)";
            this.mnuExportOWLCptInst.Click += new System.EventHandler(this.mnuExportOwl_Click);
            // 
            // mnuExportProlog
            // 
            this.mnuExportProlog.Name = "mnuExportProlog";
            this.mnuExportProlog.Size = new System.Drawing.Size(222, 22);
            this.mnuExportProlog.Text = "Prolog";
            this.mnuExportProlog.Click += new System.EventHandler(this.mnuExportProlog_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolsVocabulary});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(48, 20);
            this.mnuTools.Text = "Tools";
            this.mnuTools.Visible = false;
            // 
            // mnuToolsVocabulary
            // 
            this.mnuToolsVocabulary.Enabled = false;
            this.mnuToolsVocabulary.Name = "mnuToolsVocabulary";
            this.mnuToolsVocabulary.Size = new System.Drawing.Size(124, 22);
            this.mnuToolsVocabulary.Text = "Context...";
            this.mnuToolsVocabulary.Click += new System.EventHandler(this.mnuToolsVocabulary_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(52, 20);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // cmsDocItem
            // 
            this.cmsDocItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemoveFromSubCpt});
            this.cmsDocItem.Name = "cmsDocItem";
            this.cmsDocItem.Size = new System.Drawing.Size(222, 26);
            // 
            // mnuRemoveFromSubCpt
            // 
            this.mnuRemoveFromSubCpt.Name = "mnuRemoveFromSubCpt";
            this.mnuRemoveFromSubCpt.Size = new System.Drawing.Size(221, 22);
            this.mnuRemoveFromSubCpt.Text = "Remove from sub-concepts";
            this.mnuRemoveFromSubCpt.Click += new System.EventHandler(this.mnuRemoveFromSubCpt_Click);
            // 
            // tmHeadlines
            // 
            this.tmHeadlines.Interval = 10000;
            this.tmHeadlines.Tick += new System.EventHandler(this.tmHeadlines_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.msMainMenu);
            this.Controls.Add(this.scWindow);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMainMenu;
            this.Name = "frmMain";
            this.Text = "OntoGen 2.1";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.scWindow.Panel1.ResumeLayout(false);
            this.scWindow.Panel2.ResumeLayout(false);
            this.scWindow.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsAllConceptsToolbar.ResumeLayout(false);
            this.tsAllConceptsToolbar.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlConceptDetails.ResumeLayout(false);
            this.pnlConceptDetails.PerformLayout();
            this.pnlOntoViz.ResumeLayout(false);
            this.pnlOntoViz.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCanvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightBorder)).EndInit();
            this.tsOntoVizToolbar.ResumeLayout(false);
            this.tsOntoVizToolbar.PerformLayout();
            this.pnlConceptRelations.ResumeLayout(false);
            this.pnlConceptRelations.PerformLayout();
            this.tsConceptRelationToolbar.ResumeLayout(false);
            this.tsConceptRelationToolbar.PerformLayout();
            this.pnlConceptSubconcepts.ResumeLayout(false);
            this.pnlConceptSubconcepts.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConceptSuggestSize)).EndInit();
            this.tsConceptSuggestToolbar.ResumeLayout(false);
            this.tsConceptSuggestToolbar.PerformLayout();
            this.pnlConceptVisualization.ResumeLayout(false);
            this.pnlConceptVisualization.PerformLayout();
            this.pnlVizualizationSuggest.ResumeLayout(false);
            this.pnlVizualizationSuggest.PerformLayout();
            this.tsConceptVizMapToolbar.ResumeLayout(false);
            this.tsConceptVizMapToolbar.PerformLayout();
            this.pnlConceptDocs.ResumeLayout(false);
            this.pnlConceptDocs.PerformLayout();
            this.scDocsSimGraph.Panel1.ResumeLayout(false);
            this.scDocsSimGraph.Panel2.ResumeLayout(false);
            this.scDocsSimGraph.ResumeLayout(false);
            this.scConceptDocs.Panel1.ResumeLayout(false);
            this.scConceptDocs.Panel2.ResumeLayout(false);
            this.scConceptDocs.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tsConceptDocsToolbar.ResumeLayout(false);
            this.tsConceptDocsToolbar.PerformLayout();
            this.tsOntoDetailsToolbar.ResumeLayout(false);
            this.tsOntoDetailsToolbar.PerformLayout();
            this.ssStatusBar.ResumeLayout(false);
            this.ssStatusBar.PerformLayout();
            this.msMainMenu.ResumeLayout(false);
            this.msMainMenu.PerformLayout();
            this.cmsDocItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
