namespace Raltanex.DeepSound.ConverterModule
{
	partial class ConverterForm
	{
		/// <summary>
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConverterForm));
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.ctxListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsRemoveFromList = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListFiles = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelOutputPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLabelChangeSettings = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAddFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsComboBoxOutputFiles = new System.Windows.Forms.ToolStripComboBox();
            this.tsConvert = new System.Windows.Forms.ToolStripButton();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ctxListView.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewFiles
            // 
            this.listViewFiles.AllowDrop = true;
            this.listViewFiles.ContextMenuStrip = this.ctxListView;
            resources.ApplyResources(this.listViewFiles, "listViewFiles");
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.SmallImageList = this.imageListFiles;
            this.listViewFiles.TileSize = new System.Drawing.Size(150, 150);
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragDrop);
            this.listViewFiles.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragOver);
            // 
            // ctxListView
            // 
            this.ctxListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRemoveFromList});
            this.ctxListView.Name = "ctxListView";
            resources.ApplyResources(this.ctxListView, "ctxListView");
            this.ctxListView.Opening += new System.ComponentModel.CancelEventHandler(this.ctxListView_Opening);
            // 
            // tsRemoveFromList
            // 
            this.tsRemoveFromList.Image = global::Raltanex.DeepSound.ConverterModule.Properties.Resources.delete;
            this.tsRemoveFromList.Name = "tsRemoveFromList";
            resources.ApplyResources(this.tsRemoveFromList, "tsRemoveFromList");
            this.tsRemoveFromList.Click += new System.EventHandler(this.tsRemoveFromList_Click);
            // 
            // imageListFiles
            // 
            this.imageListFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFiles.ImageStream")));
            this.imageListFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFiles.Images.SetKeyName(0, "flac");
            this.imageListFiles.Images.SetKeyName(1, "mp3");
            this.imageListFiles.Images.SetKeyName(2, "wav");
            this.imageListFiles.Images.SetKeyName(3, "wma");
            this.imageListFiles.Images.SetKeyName(4, "ape");
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.SupportMultiDottedExtensions = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabel1,
            this.tsLabelOutputPath,
            this.tsLabelSpring,
            this.tsLabelChangeSettings});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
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
            this.tsLabelOutputPath.Click += new System.EventHandler(this.tsLabelOutputPath_Click);
            // 
            // tsLabelSpring
            // 
            this.tsLabelSpring.Name = "tsLabelSpring";
            resources.ApplyResources(this.tsLabelSpring, "tsLabelSpring");
            this.tsLabelSpring.Spring = true;
            // 
            // tsLabelChangeSettings
            // 
            this.tsLabelChangeSettings.Image = global::Raltanex.DeepSound.ConverterModule.Properties.Resources.Folder;
            this.tsLabelChangeSettings.IsLink = true;
            this.tsLabelChangeSettings.Name = "tsLabelChangeSettings";
            resources.ApplyResources(this.tsLabelChangeSettings, "tsLabelChangeSettings");
            this.tsLabelChangeSettings.Click += new System.EventHandler(this.tsLabelChangeSettings_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddFiles,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tsComboBoxOutputFiles,
            this.tsConvert});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsAddFiles
            // 
            this.tsAddFiles.Image = global::Raltanex.DeepSound.ConverterModule.Properties.Resources.Add;
            resources.ApplyResources(this.tsAddFiles, "tsAddFiles");
            this.tsAddFiles.Name = "tsAddFiles";
            this.tsAddFiles.Click += new System.EventHandler(this.tsAddFiles_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // tsComboBoxOutputFiles
            // 
            this.tsComboBoxOutputFiles.BackColor = System.Drawing.SystemColors.Info;
            this.tsComboBoxOutputFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tsComboBoxOutputFiles, "tsComboBoxOutputFiles");
            this.tsComboBoxOutputFiles.Margin = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.tsComboBoxOutputFiles.Name = "tsComboBoxOutputFiles";
            // 
            // tsConvert
            // 
            this.tsConvert.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsConvert.Image = global::Raltanex.DeepSound.ConverterModule.Properties.Resources.Convert;
            resources.ApplyResources(this.tsConvert, "tsConvert");
            this.tsConvert.Name = "tsConvert";
            this.tsConvert.Click += new System.EventHandler(this.tsConvert_Click);
            // 
            // ConverterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.listViewFiles);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "ConverterForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConverterForm_FormClosing);
            this.Load += new System.EventHandler(this.ConverterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConverterForm_KeyDown);
            this.ctxListView.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListView listViewFiles;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ImageList imageListFiles;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tsLabel1;
		private System.Windows.Forms.ToolStripStatusLabel tsLabelOutputPath;
		private System.Windows.Forms.ToolStripStatusLabel tsLabelSpring;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsAddFiles;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tsComboBoxOutputFiles;
		private System.Windows.Forms.ToolStripButton tsConvert;
		private System.Windows.Forms.ToolStripStatusLabel tsLabelChangeSettings;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.ContextMenuStrip ctxListView;
		private System.Windows.Forms.ToolStripMenuItem tsRemoveFromList;
	}
}
