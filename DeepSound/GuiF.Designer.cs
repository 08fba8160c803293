using DeepSound.Properties;

namespace DeepSound
{
    partial class GuiF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuiF));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContMain = new System.Windows.Forms.SplitContainer();
            this.treeMain = new TreeViewFileManager(this.components);
            this.imgLstTree = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbDrives = new System.Windows.Forms.ComboBox();
            this.lblTreeHead = new System.Windows.Forms.Label();
            this.dataGVMain = new System.Windows.Forms.DataGridView();
            this.ColumnDelete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindDS = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblProgBarHead = new System.Windows.Forms.Label();
            this.proBarMain = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblGridHead = new System.Windows.Forms.Label();
            this.openDialog = new System.Windows.Forms.OpenFileDialog();
            this.ctxMenuStripTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenuItemPridaj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxMenuItemPrikoduj = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuItemDekoduj = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelOutputPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelQuality = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelEncrypting = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDonate = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuAddFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuEncode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuDecode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsShowHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCheckNewVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReportBug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContMain.Panel1.SuspendLayout();
            this.splitContMain.Panel2.SuspendLayout();
            this.splitContMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindDS)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ctxMenuStripTree.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContMain
            // 
            this.splitContMain.BackColor = System.Drawing.SystemColors.Control;
            this.splitContMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContMain, "splitContMain");
            this.splitContMain.Name = "splitContMain";
            this.splitContMain.Panel1.Controls.Add(this.treeMain);
            this.splitContMain.Panel1.Controls.Add(this.panel1);
            this.splitContMain.Panel2.Controls.Add(this.dataGVMain);
            this.splitContMain.Panel2.Controls.Add(this.panel3);
            this.splitContMain.Panel2.Controls.Add(this.panel2);
            // 
            // treeMain
            // 
            this.treeMain.AllowDrop = true;
            this.treeMain.BackColor = System.Drawing.SystemColors.Window;
            this.treeMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeMain, "treeMain");
            this.treeMain.ExtensionFilter = "wav|cda|flac|wma|ape";
            this.treeMain.HideSelection = false;
            this.treeMain.ImageList = this.imgLstTree;
            this.treeMain.Name = "treeMain";
            this.treeMain.ShowNodeToolTips = true;
            this.toolTip.SetToolTip(this.treeMain, resources.GetString("treeMain.ToolTip"));
            this.treeMain.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeMain_AfterExpand);
            this.treeMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeMain_AfterSelect);
            this.treeMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeMain_DragDrop);
            this.treeMain.DragOver += new System.Windows.Forms.DragEventHandler(this.treeMain_DragOver);
            // 
            // imgLstTree
            // 
            this.imgLstTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstTree.ImageStream")));
            this.imgLstTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstTree.Images.SetKeyName(0, "Folder.png");
            this.imgLstTree.Images.SetKeyName(1, "wav");
            this.imgLstTree.Images.SetKeyName(2, "WavFileSelected.png");
            this.imgLstTree.Images.SetKeyName(3, "flac");
            this.imgLstTree.Images.SetKeyName(4, "FlacFileSelected.png");
            this.imgLstTree.Images.SetKeyName(5, "cda");
            this.imgLstTree.Images.SetKeyName(6, "wma");
            this.imgLstTree.Images.SetKeyName(7, "WmaFileSelected.png");
            this.imgLstTree.Images.SetKeyName(8, "mp3");
            this.imgLstTree.Images.SetKeyName(9, "Mp3FileSelected.png");
            this.imgLstTree.Images.SetKeyName(10, "ape");
            this.imgLstTree.Images.SetKeyName(11, "ApeFileSelected.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbDrives);
            this.panel1.Controls.Add(this.lblTreeHead);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbDrives
            // 
            resources.ApplyResources(this.cbDrives, "cbDrives");
            this.cbDrives.BackColor = System.Drawing.Color.GhostWhite;
            this.cbDrives.FormattingEnabled = true;
            this.cbDrives.Name = "cbDrives";
            this.cbDrives.SelectedIndexChanged += new System.EventHandler(this.cbDrives_SelectedIndexChanged);
            this.cbDrives.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDrives_KeyPress);
            // 
            // lblTreeHead
            // 
            resources.ApplyResources(this.lblTreeHead, "lblTreeHead");
            this.lblTreeHead.Name = "lblTreeHead";
            // 
            // dataGVMain
            // 
            this.dataGVMain.AllowDrop = true;
            this.dataGVMain.AllowUserToAddRows = false;
            this.dataGVMain.AutoGenerateColumns = false;
            this.dataGVMain.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGVMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGVMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGVMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDelete,
            this.ColumnFileName,
            this.ColumnFileSize});
            this.dataGVMain.DataSource = this.bindDS;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGVMain.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGVMain, "dataGVMain");
            this.dataGVMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGVMain.Name = "dataGVMain";
            this.dataGVMain.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.139131F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGVMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGVMain.RowHeadersVisible = false;
            this.dataGVMain.RowTemplate.Height = 24;
            this.dataGVMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGVMain_CellContentClick);
            this.dataGVMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGVMain_CellMouseClick);
            this.dataGVMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGVMain_DragDrop);
            this.dataGVMain.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGVMain_DragOver);
            // 
            // ColumnDelete
            // 
            this.ColumnDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.ColumnDelete, "ColumnDelete");
            this.ColumnDelete.Name = "ColumnDelete";
            this.ColumnDelete.ReadOnly = true;
            this.ColumnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnFileName
            // 
            this.ColumnFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnFileName.DataPropertyName = "FileName";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ColumnFileName.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ColumnFileName, "ColumnFileName");
            this.ColumnFileName.Name = "ColumnFileName";
            this.ColumnFileName.ReadOnly = true;
            // 
            // ColumnFileSize
            // 
            this.ColumnFileSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnFileSize.DataPropertyName = "FileSizeMB";
            resources.ApplyResources(this.ColumnFileSize, "ColumnFileSize");
            this.ColumnFileSize.Name = "ColumnFileSize";
            this.ColumnFileSize.ReadOnly = true;
            // 
            // bindDS
            // 
            this.bindDS.AllowNew = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblProgBarHead);
            this.panel3.Controls.Add(this.proBarMain);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblProgBarHead
            // 
            resources.ApplyResources(this.lblProgBarHead, "lblProgBarHead");
            this.lblProgBarHead.Name = "lblProgBarHead";
            // 
            // proBarMain
            // 
            resources.ApplyResources(this.proBarMain, "proBarMain");
            this.proBarMain.Name = "proBarMain";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblGridHead);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblGridHead
            // 
            resources.ApplyResources(this.lblGridHead, "lblGridHead");
            this.lblGridHead.Name = "lblGridHead";
            // 
            // openDialog
            // 
            this.openDialog.Multiselect = true;
            // 
            // ctxMenuStripTree
            // 
            this.ctxMenuStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenuItemPridaj,
            this.toolStripMenuItem2,
            this.ctxMenuItemPrikoduj,
            this.ctxMenuItemDekoduj});
            this.ctxMenuStripTree.Name = "CMStrip";
            resources.ApplyResources(this.ctxMenuStripTree, "ctxMenuStripTree");
            // 
            // ctxMenuItemPridaj
            // 
            this.ctxMenuItemPridaj.Name = "ctxMenuItemPridaj";
            resources.ApplyResources(this.ctxMenuItemPridaj, "ctxMenuItemPridaj");
            this.ctxMenuItemPridaj.Click += new System.EventHandler(this.ctxMenuItemPridaj_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // ctxMenuItemPrikoduj
            // 
            this.ctxMenuItemPrikoduj.Name = "ctxMenuItemPrikoduj";
            resources.ApplyResources(this.ctxMenuItemPrikoduj, "ctxMenuItemPrikoduj");
            this.ctxMenuItemPrikoduj.Click += new System.EventHandler(this.ctxMenuItemPrikoduj_Click);
            // 
            // ctxMenuItemDekoduj
            // 
            this.ctxMenuItemDekoduj.Name = "ctxMenuItemDekoduj";
            resources.ApplyResources(this.ctxMenuItemDekoduj, "ctxMenuItemDekoduj");
            this.ctxMenuItemDekoduj.Click += new System.EventHandler(this.ctxMenuItemDekoduj_Click);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.splitContMain);
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.Name = "panelCenter";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabel1,
            this.tsLabelOutputPath,
            this.tsLabelSpring,
            this.tsLabelQuality,
            this.tsLabelEncrypting,
            this.tsDonate});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.SizingGrip = false;
            // 
            // tsLabel1
            // 
            resources.ApplyResources(this.tsLabel1, "tsLabel1");
            this.tsLabel1.Name = "tsLabel1";
            // 
            // tsLabelOutputPath
            // 
            this.tsLabelOutputPath.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            resources.ApplyResources(this.tsLabelOutputPath, "tsLabelOutputPath");
            this.tsLabelOutputPath.IsLink = true;
            this.tsLabelOutputPath.Name = "tsLabelOutputPath";
            this.tsLabelOutputPath.Text = DeepSound.Properties.Settings.Default.OutputPath;
            this.tsLabelOutputPath.Click += new System.EventHandler(this.tsLabelOutputPath_Click);
            // 
            // tsLabelSpring
            // 
            this.tsLabelSpring.Name = "tsLabelSpring";
            resources.ApplyResources(this.tsLabelSpring, "tsLabelSpring");
            this.tsLabelSpring.Spring = true;
            // 
            // tsLabelQuality
            // 
            this.tsLabelQuality.Name = "tsLabelQuality";
            resources.ApplyResources(this.tsLabelQuality, "tsLabelQuality");
            // 
            // tsLabelEncrypting
            // 
            this.tsLabelEncrypting.Name = "tsLabelEncrypting";
            resources.ApplyResources(this.tsLabelEncrypting, "tsLabelEncrypting");
            // 
            // tsDonate
            // 
            this.tsDonate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDonate.Image = DeepSound.Properties.Resources.Donate22;
            resources.ApplyResources(this.tsDonate, "tsDonate");
            this.tsDonate.Name = "tsDonate";
            this.tsDonate.ShowDropDownArrow = false;
            this.tsDonate.Click += new System.EventHandler(this.tsDonate_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsMenuAddFiles,
            this.tsMenuEncode,
            this.tsMenuDecode,
            this.tsSettings,
            this.tsHelp});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ShowItemToolTips = true;
            this.menuStrip.TabStop = true;
            // 
            // tsRefresh
            // 
            this.tsRefresh.AutoToolTip = true;
            resources.ApplyResources(this.tsRefresh, "tsRefresh");
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Click += new System.EventHandler(this.tsBtnRefreshTree_Click);
            // 
            // tsMenuAddFiles
            // 
            this.tsMenuAddFiles.AutoToolTip = true;
            this.tsMenuAddFiles.Image = DeepSound.Properties.Resources.Add;
            resources.ApplyResources(this.tsMenuAddFiles, "tsMenuAddFiles");
            this.tsMenuAddFiles.Name = "tsMenuAddFiles";
            this.tsMenuAddFiles.Click += new System.EventHandler(this.ctxMenuItemPridaj_Click);
            // 
            // tsMenuEncode
            // 
            this.tsMenuEncode.AutoToolTip = true;
            this.tsMenuEncode.Image = DeepSound.Properties.Resources.ToSound3;
            resources.ApplyResources(this.tsMenuEncode, "tsMenuEncode");
            this.tsMenuEncode.Name = "tsMenuEncode";
            this.tsMenuEncode.Click += new System.EventHandler(this.ctxMenuItemPrikoduj_Click);
            // 
            // tsMenuDecode
            // 
            this.tsMenuDecode.AutoToolTip = true;
            this.tsMenuDecode.Image = DeepSound.Properties.Resources.FromSound;
            resources.ApplyResources(this.tsMenuDecode, "tsMenuDecode");
            this.tsMenuDecode.Name = "tsMenuDecode";
            this.tsMenuDecode.Click += new System.EventHandler(this.ctxMenuItemDekoduj_Click);
            // 
            // tsSettings
            // 
            this.tsSettings.Image = DeepSound.Properties.Resources.Settings;
            resources.ApplyResources(this.tsSettings, "tsSettings");
            this.tsSettings.Name = "tsSettings";
            this.tsSettings.Click += new System.EventHandler(this.nastaveniaToolStripMenuItem_Click);
            // 
            // tsHelp
            // 
            this.tsHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShowHelp,
            this.toolStripSeparator5,
            this.tsCheckNewVersion,
            this.tsReportBug,
            this.tsAbout});
            this.tsHelp.Image = DeepSound.Properties.Resources.Help_32;
            resources.ApplyResources(this.tsHelp, "tsHelp");
            this.tsHelp.Name = "tsHelp";
            // 
            // tsShowHelp
            // 
            this.tsShowHelp.Name = "tsShowHelp";
            resources.ApplyResources(this.tsShowHelp, "tsShowHelp");
            this.tsShowHelp.Click += new System.EventHandler(this.manualMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsCheckNewVersion
            // 
            this.tsCheckNewVersion.Name = "tsCheckNewVersion";
            resources.ApplyResources(this.tsCheckNewVersion, "tsCheckNewVersion");
            this.tsCheckNewVersion.Click += new System.EventHandler(this.tsCheckNewVersion_Click);
            // 
            // tsReportBug
            // 
            this.tsReportBug.Name = "tsReportBug";
            resources.ApplyResources(this.tsReportBug, "tsReportBug");
            this.tsReportBug.Click += new System.EventHandler(this.tsReportBug_Click);
            // 
            // tsAbout
            // 
            this.tsAbout.Name = "tsAbout";
            resources.ApplyResources(this.tsAbout, "tsAbout");
            this.tsAbout.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 6000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // GuiF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.Name = "GuiF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.guiF_FormClosing);
            this.Load += new System.EventHandler(this.GuiF_Load);
            this.splitContMain.Panel1.ResumeLayout(false);
            this.splitContMain.Panel2.ResumeLayout(false);
            this.splitContMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindDS)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ctxMenuStripTree.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openDialog;
        public TreeViewFileManager treeMain;
        private System.Windows.Forms.ContextMenuStrip ctxMenuStripTree;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuItemPridaj;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuItemPrikoduj;
        private System.Windows.Forms.ProgressBar proBarMain;
        private System.Windows.Forms.DataGridView dataGVMain;
        private System.Windows.Forms.BindingSource bindDS;
        private System.Windows.Forms.Label lblGridHead;
        private System.Windows.Forms.Label lblProgBarHead;
        private System.Windows.Forms.SplitContainer splitContMain;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuItemDekoduj;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileSize;
        private System.Windows.Forms.ImageList imgLstTree;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelOutputPath;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsMenuEncode;
        private System.Windows.Forms.ToolStripMenuItem tsRefresh;
        private System.Windows.Forms.ToolStripMenuItem tsMenuDecode;
        private System.Windows.Forms.ToolStripMenuItem tsSettings;
        private System.Windows.Forms.ToolStripMenuItem tsHelp;
        private System.Windows.Forms.ToolStripMenuItem tsShowHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsReportBug;
        private System.Windows.Forms.ToolStripMenuItem tsAbout;
        private System.Windows.Forms.ToolStripMenuItem tsMenuAddFiles;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbDrives;
        private System.Windows.Forms.Label lblTreeHead;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelEncrypting;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelQuality;
        private System.Windows.Forms.ToolStripStatusLabel tsLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsLabelSpring;
        private System.Windows.Forms.ToolStripDropDownButton tsDonate;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem tsCheckNewVersion;
    }
}
