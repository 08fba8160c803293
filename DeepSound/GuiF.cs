using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeepSound.Logic.WavCoder;
using System.IO;
using Ripper;
using System.Diagnostics;
using Raltanex.WinFormsUtils;
using Raltanex.WinFormsUtils.Progress;
using DeepSound.Properties;
using Raltanex.Utils;
using Raltanex.DeepSound.Common;
using System.Xml.Linq;
using Raltanex.Utils.Security;
using Raltanex.WinFormsUtils.Deployment;
using Raltanex.DeepSound.Common.Types;
using DeepSound.Logic;

namespace DeepSound
{
    public partial class GuiF : Form, IMainForm
    {
        private const uint CDByteRate = 176400u;
        private const int ProBarScale = 10;

        #region Constructors
        public GuiF()
        {
            InitializeComponent();
            coder = new Coder();
            resources = new ComponentResourceManager(typeof(GuiF));
            // The quality mode is stored as an int and saved back the same way on closing.
            coder.EncodeQualityMode = (EncodeModes)Settings.Default.EncodeQuality;
            SetEncrypting(coder.Encrypt);
            SetEncodeMode(coder.EncodeQualityMode);
            cddDrive = new CDDrive();
            coder.OnKeyRequired += new EventHandler<KeyRequiredEventArgs>(coder_OnKeyRequired);
            coder.BuffSize = Settings.Default.BufferSize;
            coder.EncoderOutputFilePath = Settings.Default.OutputPath;
            UpdateDrives(false);

            bindDS.DataSource = coder.SecretFilesInfoItems;
            // This replaces the designer's filter. The format is pipe-separated extensions without
            // dots, for example "cda|wav|flac". treeMain_DragOver compares dropped files against
            // it after stripping the dot.
            treeMain.ExtensionFilter = "cda|" + string.Join("|", TempWavFactory.Instance.SupportedInputFormats.Select(item => item.FirstObject).ToArray());
            string root;
            try
            {
                // An empty setting is thrown only to reach the fallback below, which uses the
                // root of the executable path, for example "C:" or "/".
                if (string.IsNullOrEmpty(Settings.Default.Drive))
                    throw new Exception();
                root = Settings.Default.Drive;
                // This call is a probe. An unreadable saved drive throws here, before any node is
                // added, so the fallback root is used.
                treeMain.LoadFolder(root, null, true);
            }
            catch (Exception) { root = Path.GetPathRoot(Application.ExecutablePath).TrimEnd('\\'); }
            treeMain.Nodes.Add(root);
            treeMain.Nodes[0].Expand();
            cbDrives.Text = root;
            treeMain.LoadFolder(root, treeMain.Nodes[0].Nodes, false);
            progressForm = new ProgressF(coder);
        }

        #endregion

        #region Private fields
        PasswordF passwordF = new PasswordF();
        SettingsForm settingsF = new SettingsForm();
        Updater updater = new Updater("http://updates.example/DeepSound/DeepSoundProductInfo.xml", "00000000-0000-0000-0000-000000000000");
        #endregion

        #region Public fields
        public Coder coder;
        CDDrive cddDrive;
        CDAudioStream cdAudioStream;
        ProgressF progressForm;
        ProgressWithCancelForm progressWithCancelForm;
        ComponentResourceManager resources;
        AboutF aboutF;
        #endregion

        #region Methods

        private void UpdateDrives(bool setLastSelected)
        {
            // The root shown is captured before Items.Clear() because clearing the list also clears
            // the selection.
            string selected = cbDrives.Text;
            cbDrives.Items.Clear();
            foreach (DriveInfo d in DriveInfo.GetDrives())
                cbDrives.Items.Add(d.Name.TrimEnd('\\')); //DialogEx dll bug not support backslash
            cbDrives.Items.Add(@"\\"); //Network
            if (setLastSelected)
            {
                try
                {
                    // This call only checks whether the previous drive can still be read. If it
                    // throws, the drive is gone and the executable's drive (for example "C:") is
                    // selected instead.
                    treeMain.LoadFolder(selected, null, true);
                    cbDrives.Text = selected;
                }
                catch (Exception)
                {
                    cbDrives.SelectedItem = Path.GetPathRoot(Application.ExecutablePath).TrimEnd('\\');
                }
            }
        }

        private void GuiF_Load(object sender, EventArgs e)
        {
            Location = Settings.Default.MainFormLocation;
            Size = Settings.Default.MainFormSize;
            CommonSettings.Init(Settings.Default);
            WindowState = (FormWindowState)Settings.Default.MainFormWindowState;
            string personName = null;
            #region Check if program is registered
            // The donate button stays visible, and the title stays unchanged, unless the ticket
            // verifies. Any exception while reading the ticket leaves both as they are, and
            // personName stays null for AboutF.
            tsDonate.Visible = true;
            try
            {
                string dTiceketFile = Path.Combine(Application.StartupPath, "dticket.xml");
                if (File.Exists(dTiceketFile))
                {
                    ReliableTicket ticket = new ReliableTicket();
                    XDocument ticketXMl = XDocument.Load(dTiceketFile);
                    XElement userInfo = ticket.VerifyTicket(ticketXMl, Resources.RaltanexTicket);
                    if (userInfo != null)
                    {
                        string product = userInfo.Descendants("Product").First().Value;
                        personName = userInfo.Descendants("FirstName").First().Value;
                        string lastname = userInfo.Descendants("LastName").First().Value;
                        Text = string.Format(Resources.T027, Text, personName + " " + lastname);
                        tsDonate.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
            }            
            #endregion

            LoadModules();

            aboutF = new AboutF(personName);

            #region Autocheck for updates
            if (Settings.Default.AutoCheckUpdate)
            {
                // The update check runs at most once per 15 days. The timestamp is stored before
                // the async check starts, so a failed check also waits 15 days. It reaches disk
                // with Settings.Save() on closing.
                if (Settings.Default.LastUpdateCheck.AddDays(Constants.UPDATE_INTERVAL) < DateTime.Now)
                {
                    Settings.Default.LastUpdateCheck = DateTime.Now;
                    updater.CheckForNewVersionWithGUIAsync(this.GetType().Assembly.GetName().Version); //No sync
                }
            }
            #endregion
        }

        private void LoadModules() 
        {
            ModuleManager.LoadModules("Modules");
            ToolStripMenuItem toolStripItem;
            foreach(DeepSoundModule module in ModuleManager.Modules)
            {
                toolStripItem = new ToolStripMenuItem(module.ToolTipText, module.ButtonIcon);
                toolStripItem.ToolTipText = module.ToolTipText;
                // The constructor's text argument is overwritten here. The menu shows ButtonText,
                // and ToolTipText is shown only as the tooltip.
                toolStripItem.Text = module.ButtonText;
                toolStripItem.Tag = module;
                toolStripItem.Click += new EventHandler(this.tsBtn_Click);
                toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolStripItem.ImageAlign = ContentAlignment.MiddleCenter;
                toolStripItem.ImageScaling = ToolStripItemImageScaling.None;
                toolStripItem.TextImageRelation = TextImageRelation.ImageAboveText;
                toolStripItem.ShortcutKeys = module.ShortCutKey;
                menuStrip.Items.Add(toolStripItem);
            }
        }

        void tsBtn_Click(object sender, EventArgs e)
        {
            ModuleInput input = new ModuleInput();
            input.MainForm = this;
            if (treeMain.SelectedNode != null)
                input.SelectedItem = treeMain.SelectedNode.FullPath;

            ((DeepSoundModule)((ToolStripMenuItem)sender).Tag).
                LoadModule(input);
        }

        private void guiF_FormClosing(object sender, FormClosingEventArgs e)
        {
            TempWavFactory.Instance.ClearTempWavFiles();
            try { cddDrive.Close(); }
            catch { }
            // cdAudioStream stays null until a CD track has been selected. The empty catch also
            // absorbs that case.
            try { cdAudioStream.Close(); }
            catch {  }

            try
            {
                // Bounds are saved only in Normal state, so maximized bounds never overwrite the
                // restore size.
                if (WindowState == FormWindowState.Normal)
                {
                    Settings.Default.MainFormSize = Size;
                    Settings.Default.MainFormLocation = Location;
                }
                // A minimized state is never stored, so the next start is not minimized.
                if (WindowState != FormWindowState.Minimized)
                    Settings.Default.MainFormWindowState = (int)WindowState;
                if (!string.IsNullOrEmpty(cbDrives.Text))
                    Settings.Default.Drive = cbDrives.Text;
                Settings.Default.BufferSize = coder.BuffSize;                
                Settings.Default.EncodeQuality = (int)coder.EncodeQualityMode;
                Settings.Default.Save();
            }
            catch (Exception)
            {
            }
        }

        void CdReadProgress(object sender, ReadProgressEventArgs ea)
        {
            if (progressWithCancelForm.Cancel)
            {
                ea.CancelRead = true;
                return;
            }
            // Example: 512000 of 2048000 bytes read gives 25. DoEvents is pumped only when the
            // percentage changes, not on every read callback.
            ulong percentRead = ea.BytesRead * 100 / ea.Bytes2Read;
            if (progressWithCancelForm.progressBar.Value != (int)percentRead)
                Application.DoEvents();
            progressWithCancelForm.progressBar.Value = (int)percentRead;
        }

        private void btnLoadCD_Click(object sender, EventArgs e) { }

        private void cbDrives_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                LoadFolder(cbDrives.Text);
        }

        private void cbDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the root that the tree already shows keeps the tree as it is.
            if (treeMain.Nodes.Count == 0 || treeMain.Nodes[0].Text != cbDrives.Text)
                LoadFolder(cbDrives.Text);
        }

        private void LoadFolder(string folder)
        {
            // This is a probe. The tree is cleared only after it succeeds, so a bad path leaves
            // the current tree as it was.
            try { treeMain.LoadFolder(folder, treeMain.Nodes[0].Nodes, true); }
            catch (Exception r)
            {
                folder = Path.GetPathRoot(Application.ExecutablePath).TrimEnd('\\');
                MessageBoxUtils.WarningOk(r.Message);
                // Changing SelectedItem to a different entry raises SelectedIndexChanged, which
                // calls LoadFolder again for the executable's drive.
                cbDrives.SelectedItem = folder;
                return;
            }
            treeMain.Nodes.Clear();
            treeMain.Nodes.Add(folder);
            treeMain.LoadFolder(folder, treeMain.Nodes[0].Nodes, false);
            treeMain.Nodes[0].Expand();
        }

        void coder_OnKeyRequired(object sender, KeyRequiredEventArgs e)
        {
            bindDS.ResetBindings(false);
            if (passwordF.ShowDialog(this) == DialogResult.OK)
                e.Key = passwordF.EnteredKey;
            else
                e.Cancel = true;
        }

        public void TreeMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only one source is kept open. The previous CD stream and temp WAVs are released
            // before a new node is analyzed.
            if (cdAudioStream != null)
            {
                cdAudioStream.Close();
                GC.Collect();
            }
            TempWavFactory.Instance.ClearTempWavFiles();
            lblGridHead.Text = Resources.T031;
            proBarMain.Value = proBarMain.Minimum;
            //Default state
            tsMenuAddFiles.Enabled = ctxMenuItemPridaj.Enabled = false;
            tsMenuEncode.Enabled = ctxMenuItemPrikoduj.Enabled = false;
            tsMenuDecode.Enabled = ctxMenuItemDekoduj.Enabled = false;
            // The key is cleared so a password entered for the previous file is not reused for
            // this one.
            coder.Key = string.Empty;
            switch (Path.GetExtension(e.Node.Text).ToLower())
            {
                case ".wav":
                    {
                        // The second argument is an index into imgLstTree's "selected" images: 2
                        // WAV, 4 FLAC, 7 WMA, 9 MP3, 11 APE.
                        ItemSelected(e,2);
                        break;
                    }
                case ".flac":
                    {
                        ItemSelected(e,4);
                        break;
                    }
                case ".wma":
                    {
                        ItemSelected(e, 7);
                        break;
                    }
                case ".mp3":
                    {
                        ItemSelected(e, 9);
                        break;
                    }
                case ".ape":
                    {
                        ItemSelected(e, 11);
                        break;
                    }
                case ".cda":
                    {
                        // Image 5 is the ordinary cda image, since the list has no separate
                        // selected image for cda.
                        e.Node.SelectedImageIndex = 5;
                        e.Node.ContextMenuStrip = ctxMenuStripTree;
                        dataGVMain.Enabled = true;
                        // The first character of the combo text is the drive letter, for example
                        // 'D' from "D:".
                        cddDrive.Open(cbDrives.Text[0]);
                        cddDrive.Refresh();
                        try
                        {
                            progressWithCancelForm = new ProgressWithCancelForm(this);
                            progressWithCancelForm.Show();
                            this.Enabled = false;
                            Application.DoEvents();
                            // Tracks are numbered from 1, so the first node under the drive is
                            // track 1.
                            cdAudioStream = new CDAudioStream(cddDrive, treeMain.SelectedNode.Index + 1, new CdReadProgressEventHandler(CdReadProgress));
                        }
                        finally
                        {
                            progressWithCancelForm.Close();
                            cddDrive.Close();
                            this.Enabled = true;
                        }

                        coder.AnalyzeStream(cdAudioStream);
                        
                        if (progressWithCancelForm.Cancel)
                            return;
                        bindDS.ResetBindings(false);
                        lblGridHead.Text = string.Format(Resources.T001, e.Node.Text);
                        if (coder.SecretFilesInfoItems.Count > 0)
                            tsMenuDecode.Enabled = ctxMenuItemDekoduj.Enabled = true;                        
                        break;
                    }
                default:
                    {
                        dataGVMain.Rows.Clear();
                        dataGVMain.Enabled = false;
                        break;
                    }
            }
        }

        private void ItemSelected(TreeViewEventArgs e, int selectedIndex)
        {
            int sampleRate=0;
            e.Node.SelectedImageIndex = selectedIndex;
            e.Node.ContextMenuStrip = ctxMenuStripTree;
            dataGVMain.Enabled = true;
            string outputWav;
            SimpleProgressForm progressForm = null;
            try
            {
                //Show progress only for not wav file
                if (TempWavFactory.Instance[treeMain.GetFullPath(e.Node)].ShowProgress)
                {
                    progressForm = new SimpleProgressForm();
                    progressForm.Text = string.Format(Resources.T026, e.Node.Text);
                    progressForm.ShowProgress(this, false);
                    this.Enabled = false;
                    Application.DoEvents();
                }
                outputWav = TempWavFactory.Instance[treeMain.GetFullPath(e.Node)].ToTempWav(treeMain.GetFullPath(e.Node));
            }
            finally
            {
                // The form is re-enabled only if the progress window was shown, which mirrors the
                // condition above.
                if (TempWavFactory.Instance[treeMain.GetFullPath(e.Node)].ShowProgress)
                {
                    this.Enabled = true;                    
                    progressForm.StopAndClose();
                }
            }
            // AnalyzeWav fills SecretFilesInfoItems with files already hidden in the carrier and
            // returns the sample rate needed for BaseFileInfoItem.
            sampleRate = coder.AnalyzeWav(outputWav);
            bindDS.ResetBindings(false);
            coder.BaseFile = new Coder.BaseFileInfoItem(
                outputWav, 
                coder.EncodeQualityMode, 
                sampleRate
                );
            // This must follow the BaseFile assignment, because it reads MaxInnerFilesSize from
            // the new carrier.
            RefreshProgressBar();
            RefreshForWavFlac(e.Node);
        }

        private void TreeMain_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.Nodes.Clear();
            treeMain.LoadFolder(treeMain.GetFullPath(e.Node), e.Node.Nodes, false);
        }

        private void ctxMenuItemPridaj_Click(object sender, EventArgs e)
        {
            if (openDialog.ShowDialog() == DialogResult.OK)
                AddSecretFiles(openDialog.FileNames);
        }

        private void AddSecretFiles(string[] files) 
        {
            // A duplicate path ends the whole batch with return. Files listed after it are not
            // added, and earlier ones stay.
            foreach (string fileName in files)
            {
                #region If file is already added
                foreach (Coder.SecretFileInfoItem fileInfoItem in bindDS.List)
                {
                    if (fileInfoItem.FullPath == fileName)
                    {
                        MessageBoxUtils.InfoOk(Resources.T002);
                        return;
                    }
                }
                #endregion

                // AddInnerFileSize reserves capacity and returns false when the file does not fit.
                // The break keeps files already added but skips the rest.
                if (!coder.BaseFile.AddInnerFileSize(
                    new FileInfo(fileName).Length))
                {
                    // The size shown is MaxInnerFilesSize minus the header and one file entry. For
                    // example, 10000 shows as 9949.
                    MessageBoxUtils.InfoOkFormat(Resources.T003, coder.BaseFile.MaxInnerFilesSize - Coder.HeaderSize - Coder.EntrySize);
                    break;             
                }

                RefreshProgressBar();
                // Sizes are divided by ProBarScale to fit the bar, for example 123456 bytes gives
                // 12345. Maximum is scaled the same way in RefreshProgressBar.
                proBarMain.Value = (int)coder.BaseFile.InnerFilesSize / ProBarScale;
                bindDS.Add(new Coder.SecretFileInfoItem(fileName,true));
                // The row just bound is the last one. Its column 0 becomes an "X" button cell, and
                // dataGVMain_CellMouseClick removes only rows with that cell type. Rows found in
                // the carrier keep a text cell and cannot be removed.
                dataGVMain.Rows[dataGVMain.Rows.Count - 1].Cells[1].Style.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                buttonCell.Value = "X";
                buttonCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGVMain.Rows[dataGVMain.Rows.Count - 1].Cells[0] = buttonCell;                            
            }
        }

        private void ctxMenuItemPrikoduj_Click(object sender, EventArgs e)
        {
            if (coder.SecretFilesInfoItems.Count == 0)
            {
                MessageBoxUtils.InfoOk(Resources.T004);
                return;
            }
            // The settings dialog is shared. Encoding hides the quality and auto-update controls,
            // and the settings menu shows them again.
            settingsF.gbModyKvality.Visible=false;
            settingsF.chbAutoUpdate.Visible = false;
            if (settingsF.ShowDialog(this) == DialogResult.OK)
            {
                SetEncrypting(coder.Encrypt);
                progressForm.ExecuteEncodeToWav(coder, Modes.Encoding);                
                // The tree is refreshed unless the encoding was aborted, so the new output file
                // appears.
                if (progressForm.DialogResult != DialogResult.Abort)
                    RefreshTree(false);
            }            
        }

        private void ctxMenuItemDekoduj_Click(object sender, EventArgs e)
        {
            coder.DecoderFolder = Settings.Default.OutputPath;           
            switch (Path.GetExtension(treeMain.SelectedNode.Text).ToLower())
            {
                case ".wav":
                case ".flac":
                case ".wma":
                case ".mp3":
                case ".ape":
                    {
                        progressForm.ExecuteDecodeFromWav(coder);
                        break;
                    }
                case ".cda":
                    {
                        // The drive is open only for the duration of the decode, as in the cda
                        // branch of TreeMain_AfterSelect.
                        cddDrive.Open(cbDrives.Text[0]);
                        cddDrive.Refresh();
                        progressForm.ExecuteDecodeCDStream(coder, cdAudioStream);
                        cddDrive.Close();
                        break;
                    }
            }
        }

        private void dataGVMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex == 0)
            {
                if (dataGVMain.Rows[e.RowIndex].Cells[0].GetType() == typeof(DataGridViewButtonCell))
                {
                    // Capacity is released before RemoveAt, while e.RowIndex still points at the
                    // same item in bindDS.List.
                    coder.BaseFile.RemoveInnerFileSize(((Coder.SecretFileInfoItem)bindDS.List[e.RowIndex]).FileSize);
                    resources.ApplyResources(this.lblProgBarHead, "lblProgBarHead");
                    lblProgBarHead.Text = String.Format(Resources.T005, coder.BaseFile.RemainsInnerFilesSize);
                    proBarMain.Value = (int)coder.BaseFile.InnerFilesSize / ProBarScale;
                    // The row goes once the click is handled: Mono's grid reads the clicked cell
                    // again after this event.
                    BeginInvoke(new Action<int>(bindDS.RemoveAt), e.RowIndex);
                }
            }
        }

        private void dataGVMain_CellContentClick(object sender, DataGridViewCellEventArgs e) {}

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            aboutF.ShowDialog();
        }

        private void RefreshProgressBar()
        {
            proBarMain.Maximum = (int)coder.BaseFile.MaxInnerFilesSize / ProBarScale;
            lblProgBarHead.Text = String.Concat(Resources.T006, coder.BaseFile.RemainsInnerFilesSizeInMB);
        }

        /// <summary>
        /// A carrier that already holds hidden files only allows decoding. An empty carrier allows
        /// adding and encoding.
        /// </summary>
        private void RefreshForWavFlac(TreeNode node)
        {
            if (coder.SecretFilesInfoItems.Count > 0)
            {
                tsMenuDecode.Enabled = ctxMenuItemDekoduj.Enabled = true;
                lblGridHead.Text = string.Format(Resources.T001, node.Text);
            }
            else
            {
                tsMenuAddFiles.Enabled = ctxMenuItemPridaj.Enabled = true;
                tsMenuEncode.Enabled = ctxMenuItemPrikoduj.Enabled = true;
                lblGridHead.Text = Resources.T032;
            }    
        }

        private void nastaveniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            settingsF.gbModyKvality.Visible = true;
            settingsF.chbAutoUpdate.Visible = true;
            if (settingsF.ShowDialog(this) == DialogResult.OK)
            {
                RefreshTree(true);
                SetEncodeMode(coder.EncodeQualityMode);
                SetEncrypting(coder.Encrypt);
            }
        }

        private void manualMenuItem_Click(object sender, EventArgs e)
        {
            // The current UI language is tried first, for example
            // Documentation\de\Documentation.html. Otherwise the neutral Documentation.html is
            // used.
            string docPath = Path.Combine(Application.StartupPath, "Documentation",
                            System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "Documentation.html");
            if (!File.Exists(docPath))
                docPath = Path.Combine(Application.StartupPath, "Documentation", "Documentation.html");
            Desktop.Open(docPath);
        }

        private void tsBtnRefreshTree_Click(object sender, EventArgs e) 
        {
            UpdateDrives(true);
            RefreshTree(true);
        }

        public void RefreshTree(bool restoreSelectedNode) 
        {
            try
            {
                // EndUpdate sits in finally so the tree redraws again even if loading a folder
                // throws.
                treeMain.BeginUpdate();
                treeMain.SaveState();            
                treeMain.Nodes.Clear();
                treeMain.Nodes.Add(cbDrives.Text);
                treeMain.LoadFolder(cbDrives.Text, treeMain.Nodes[0].Nodes, false);
                treeMain.Nodes[0].Expand();
                treeMain.SelectedNode = treeMain.Nodes[0];
                treeMain.LoadState(restoreSelectedNode);
                tsLabelOutputPath.Text = Settings.Default.OutputPath;
            }
            finally
            {
                treeMain.EndUpdate();
            }            
        }

        private void tsReportBug_Click(object sender, EventArgs e)
        {
            Desktop.Open("mailto:support@mail.example?subject=Bug:Deepsound 1.4");
        }

        private void tsDonate_Click(object sender, EventArgs e)
        {
            Desktop.Open("http://donate.example/Donate.aspx");
        }

        private void tsLabelOutputPath_Click(object sender, EventArgs e)
        {
            Desktop.Open(tsLabelOutputPath.Text);
        }

        private void treeMain_DragOver(object sender, DragEventArgs e)
        {
            //It is represented by the keyword Application Files (String[]).
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped file's extension decides the effect. For example,
                // "song.FLAC" becomes ".flac", then "flac".
                string extdot = Path.GetExtension(
                    ((String[])e.Data.GetData(DataFormats.FileDrop)).First()).ToLower();
                if (!string.IsNullOrEmpty(extdot))
                {
                    extdot = extdot.Remove(0, 1);
                    if (treeMain.ExtensionFilter.Split('|').Contains(extdot))
                        e.Effect = DragDropEffects.Move;
                }                
            }   
        }

        private void treeMain_DragDrop(object sender, DragEventArgs e)
        {
            string path = ((String[])e.Data.GetData(DataFormats.FileDrop)).First();
            DirectoryInfo folder = new DirectoryInfo(Path.GetDirectoryName(path));          

            // Selecting the dropped file's drive can raise SelectedIndexChanged and load that
            // drive before the folder itself is loaded.
            cbDrives.SelectedItem = Path.GetPathRoot(folder.FullName).TrimEnd('\\');
            LoadFolder(folder.FullName);
            treeMain.SetSelectedNode(path);                                
        }

        private void dataGVMain_DragOver(object sender, DragEventArgs e)
        {
            // Drops are accepted only while adding is enabled, that is, while a carrier without
            // hidden files is selected.
            if(tsMenuAddFiles.Enabled)
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.Copy;           
        }

        private void dataGVMain_DragDrop(object sender, DragEventArgs e)
        {
            AddSecretFiles((String[])e.Data.GetData(DataFormats.FileDrop));
        }

        private void tsCheckNewVersion_Click(object sender, EventArgs e)
        {
            try
            {
                ProductInfo newInfo = updater.CheckForNewVersionWithGUI(this.GetType().Assembly.GetName().Version);
                if (newInfo == null)
                    MessageBoxUtils.InfoOk(Resources.T033);
            }
            catch (Exception r)
            {
                MessageBoxUtils.ErrorOk(Resources.T034 + r.Message);
            }
        }

        #endregion

        #region IMainForm Members

        public Form WinForm
        {
            get { return this; }
        }

        public DialogResult ShowSettings()
        {
            // Modules get a reduced settings dialog. Every hidden control is made visible again
            // afterwards, so later calls from the main menu see the full dialog.
            settingsF.gbModyKvality.Visible = false;
            settingsF.gbEncrypting.Visible = false;
            settingsF.lblOutputFormat.Visible = false;
            settingsF.cbOutputFormat.Visible = false;
            settingsF.chbAutoUpdate.Visible = false;
            DialogResult result = settingsF.ShowDialog(this);
            settingsF.gbModyKvality.Visible = true;
            settingsF.gbEncrypting.Visible = true;
            settingsF.lblOutputFormat.Visible = true;
            settingsF.cbOutputFormat.Visible = true;
            settingsF.chbAutoUpdate.Visible = true;
            return result;
        }

        #endregion

        public void SetEncrypting(bool value)
        {
            if (value)
            {
                tsLabelEncrypting.Text = Resources.T024;
            }
            else
            {
                tsLabelEncrypting.Text = Resources.T023;
            }
        }

        public void SetEncodeMode(EncodeModes value)
        {
            tsLabelQuality.Text = value.ToString();
        }
    }
}
