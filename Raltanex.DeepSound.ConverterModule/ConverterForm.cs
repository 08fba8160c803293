/*
 * Lets the user queue audio files and re-encode each one into a single chosen output format, by
 * streaming it from a decompressing reader into a compressing writer. Load fills the format combo
 * and the open-dialog filter from the factory, builds the list columns and restores the saved
 * format index. Files arrive through the dialog or by drag-and-drop and pass through AddFiles. The
 * converting flag is shared between the Convert loop and a second Convert click, which the loop
 * lets run through Application.DoEvents. StartConvert locks and unlocks the controls around a run.
 */
using System;
using System.Windows.Forms;
using Raltanex.DeepSound.Common;
using Raltanex.DeepSound.Common.Types;
using Raltanex.DeepSound.ConverterModule.Properties;
using Raltanex.DeepSound.ConverterModule.Logic;

using System.Linq;
using System.IO;
using Raltanex.Utils.Exceptions;
using Raltanex.Utils;
using Raltanex.WinFormsUtils;


namespace Raltanex.DeepSound.ConverterModule
{
	public partial class ConverterForm : Form
	{
		/// <summary>
		/// Created in Load; the click, drag and conversion handlers all use it and rely on Load
		/// having run first.
		/// </summary>
		ICompressFactory compressFactory;
		ModuleInput moduleInput;
		/// <summary>
		/// Set only by StartConvert; the conversion loop checks it after each block to notice a
		/// cancel request.
		/// </summary>
		bool converting = false;

		#region Constructors

		public ConverterForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// moduleInput supplies the main form used by the settings link; the parameterless
		/// constructor leaves it null.
		/// </summary>
		public ConverterForm(ModuleInput moduleInput)
			: this()
		{
			this.moduleInput = moduleInput;
		}

		#endregion

		#region Events
		private void ConverterForm_Load(object sender, EventArgs e)
		{
			tsLabelOutputPath.Text = CommonSettings.OutputPath;

			compressFactory = new ConverterCompressFactory();

			string supportedCompressFormats = "";

			// Only compress formats are offered in the combo; each also goes into the combined
			// pattern list, ending in a semicolon.
			foreach (AudioType at in compressFactory.SupportedCompressFormats)
			{
				tsComboBoxOutputFiles.Items.Add(at);
				supportedCompressFormats += string.Format("*{0};", at.Extension);
			}

			string supportedDecompressFormats = "";
			// Decompress formats build their own comma-separated list and are also added to the
			// combined semicolon list.
			foreach (AudioType at in compressFactory.SupportedDecompressFormats)
			{
				supportedDecompressFormats += string.Format("*{0},", at.Extension);
				supportedCompressFormats += string.Format("*{0};", at.Extension);
			}

			// Remove drops the final semicolon of the combined list; with no formats at all the
			// string is empty and Remove throws.
			openFileDialog.Filter = string.Format(Resources.T001, supportedDecompressFormats, supportedCompressFormats.Remove(supportedCompressFormats.Length - 1, 1));

			SetListView();
			RefreshGui();
			try
			{
				// A stored index the combo cannot hold throws, and the catch falls back to the
				// first format.
				tsComboBoxOutputFiles.SelectedIndex = Settings.Default.OutputFormatSelectedIndex;
			}
			catch
			{
				tsComboBoxOutputFiles.SelectedIndex = 0;
			}
		}

		private void tsAddFiles_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				AddFiles(openFileDialog.FileNames);
			}
		}

		/// <summary>
		/// Each item gets five cells matching SetListView's columns: an icon keyed by the extension
		/// without its dot (".mp3" gives "mp3"), name, folder, size in MB and progress. For
		/// example, a 5,242,880-byte file shows "5.00".
		/// </summary>
		private void AddFiles(string[] files)
		{
			foreach (string file in files)
			{
				string ext = Path.GetExtension(file).Remove(0, 1);
				FileInfo fi = new FileInfo(file);
				ListViewItem lvi = listViewFiles.Items.Add(null, ext);
				lvi.SubItems.Add(fi.Name);
				lvi.SubItems.Add(fi.DirectoryName);
				lvi.SubItems.Add(string.Format("{0:F2}", fi.Length / 1024f / 1024f));
				lvi.SubItems.Add("0%");
				// The full path kept in Tag is what the conversion loop later opens as input.
				lvi.Tag = file;
			}
			RefreshGui();
		}

		/// <summary>
		/// Resets every progress cell to 0% and enables Convert only while the list has items.
		/// </summary>
		private void RefreshGui()
		{
			tsLabelOutputPath.Text = CommonSettings.OutputPath;
			tsConvert.Enabled = listViewFiles.Items.Count > 0;
			foreach (ListViewItem lv in listViewFiles.Items)
			{
				lv.SubItems[4].Text = "0%";
			}
		}

		#endregion

		#region Private

		private void SetListView()
		{
			try
			{
				listViewFiles.BeginUpdate();
				// Columns are built only once, so a repeated call adds no second set; width -2
				// lets the last column take the header width or the remaining space.
				if (listViewFiles.Columns.Count == 0)
				{
					listViewFiles.Columns.Clear();
					ColumnHeader colIcon = new ColumnHeader();
					ColumnHeader colName = new ColumnHeader();
					ColumnHeader colPath = new ColumnHeader();
					ColumnHeader colSize = new ColumnHeader();
					ColumnHeader colPercentage = new ColumnHeader();

					colIcon.Text = "";
					colIcon.Width = 20;
					colName.Text = Resources.T002;
					colName.Width = 300;
					colPath.Text = Resources.T003;
					colPath.Width = 350;
					colSize.Text = Resources.T004;
					colSize.Width = 100;
					colPercentage.Text = Resources.T005;
					colPercentage.Width = -2;

					listViewFiles.Columns.Add(colIcon);
					listViewFiles.Columns.Add(colName);
					listViewFiles.Columns.Add(colPath);
					listViewFiles.Columns.Add(colSize);
					listViewFiles.Columns.Add(colPercentage);
				}
			}
			finally
			{
				listViewFiles.EndUpdate();
			}
		}

		private void tsConvert_Click(object sender, EventArgs e)
		{
			// A click during a run acts as cancel: clearing the flag makes the loop throw at its
			// next check, and Convert stays disabled until the loop's finally enables it again.
			if (converting)
			{
				StartConvert(false);
				tsConvert.Enabled = false;
			}
			else
			{
				RefreshGui();
				if (MessageBoxUtils.QuestionOkCancelFormat(Resources.T006, listViewFiles.Items.Count, tsComboBoxOutputFiles.SelectedItem) == DialogResult.OK)
				{
					string outputFile = "";
					try
					{
						StartConvert(true);
						TestUtils.StartTest();
						foreach (ListViewItem lvi in listViewFiles.Items)
						{
							string fileIn = lvi.Tag.ToString();
							// The input's file name is placed in the output folder with the chosen
							// extension and then made unique; for example, song.flac with mp3
							// selected becomes song.mp3.
							outputFile = Path.Combine(CommonSettings.OutputPath, Path.GetFileName(fileIn));
							outputFile = Path.ChangeExtension(outputFile, ((AudioType)tsComboBoxOutputFiles.SelectedItem).Extension);
							outputFile = FilePathUtils.GetUniqueFileName(outputFile);

							using (var readStream = compressFactory.GetDecompressorReader(fileIn))
							using (var writeStream = compressFactory.GetCompressorWriter(outputFile, readStream))
							{
								// 1024 whole blocks per read keep each read block-aligned; with a
								// BlockAlign of 4 the buffer is 4,096 bytes.
								byte[] data = new byte[readStream.Format.BlockAlign * 1024];
								int bytesRead;

								int count = 0;
								int steps = 0;
								// Progress advances 5% every twentieth of the stream's blocks. For
								// example, a 10,485,760-byte stream with a 4,096-byte buffer gives
								// 2,560 blocks / 20 = 128, so the label updates every 128 blocks.
								// Math.Max keeps the divisor at least 1 for streams shorter than
								// 20 buffers. The truncated divisor gives a short stream more than
								// 20 steps, so the label stops at 100%.
								int checkFile = Math.Max(1, (int)(readStream.Length / data.Length / 20));

								lvi.Font = new System.Drawing.Font(lvi.SubItems[4].Font, System.Drawing.FontStyle.Bold);
								lvi.ForeColor = System.Drawing.Color.Green;

								while ((bytesRead = readStream.Read(data, 0, data.Length)) > 0)
								{
									writeStream.Write(data, 0, bytesRead);

									count++;

									if (count % checkFile == 0)
									{
										steps = Math.Min(steps + 5, 100);
										lvi.SubItems[4].Text = string.Format("{0}%", steps);
										// This is the only point where a second Convert click can
										// run, so a cancel takes effect only after a progress
										// step.
										Application.DoEvents();
									}
									if (!converting)
									{
										lvi.SubItems[4].Text = Resources.T012;
										// The bold font is disposed once the item has the list's own font again.
										using (lvi.Font)
											lvi.Font = listViewFiles.Font;
										lvi.ForeColor = System.Drawing.Color.Black;

										// Caught below, where the partly written output file is
										// deleted and the message is shown as a warning.
										throw new NoticeException(Resources.T007);
									}
								}

								using (lvi.Font)
									lvi.Font = listViewFiles.Font;
								lvi.ForeColor = System.Drawing.Color.Black;
							}
						}
						MessageBoxUtils.InfoOkFormat(Resources.T013, TestUtils.EndTest());
					}
					catch (Exception ex)
					{
						try
						{
							// outputFile names the file being written when the error struck; a
							// failed delete is ignored so the original error is still handled.
							File.Delete(outputFile);
						}
						catch { }

						if (ex is NoticeException)
						{
							MessageBoxUtils.WarningOk(ex.Message);
						}
						else
						{
							// Any other exception is rethrown after the cleanup.
							throw ex;
						}
					}
					finally
					{
						// Restores the idle state after success, cancel or error alike.
						StartConvert(false);
					}
				}
			}

		}

		/// <summary>
		/// true locks adding, removing and format changes during a run; false unlocks them and
		/// enables Convert again.
		/// </summary>
		private void StartConvert(bool enable)
		{
			if (enable)
			{
				tsConvert.Text = Resources.T008;
				converting = true;
				tsAddFiles.Enabled = false;
				tsRemoveFromList.Enabled = false;
				tsComboBoxOutputFiles.Enabled = false;
			}
			else
			{
				tsConvert.Text = Resources.T009;
				converting = false;
				tsConvert.Enabled = true;
				tsAddFiles.Enabled = true;
				tsRemoveFromList.Enabled = true;
				tsComboBoxOutputFiles.Enabled = true;
			}
		}

		private void tsLabelOutputPath_Click(object sender, EventArgs e)
		{
			Desktop.Open(tsLabelOutputPath.Text);
		}

		private void tsLabelChangeSettings_Click(object sender, EventArgs e)
		{
			folderDialog.SelectedPath = CommonSettings.OutputPath;
			// The tree and the GUI are refreshed only when the settings dialog is accepted, so the
			// label shows any new output path.
			if (moduleInput.MainForm.ShowSettings() == DialogResult.OK)
			{
				moduleInput.MainForm.RefreshTree(true);
				RefreshGui();
			}
		}

		/// <summary>
		/// Lower-cases the file's extension and matches it against the decompress formats, so only
		/// readable inputs are accepted.
		/// </summary>
		private bool IsAcceptedFile(string file)
		{
			return compressFactory.SupportedDecompressFormats.Where(audioType => audioType.Extension == Path.GetExtension(file).ToLower()).Count() > 0;
		}

		private void listViewFiles_DragDrop(object sender, DragEventArgs e)
		{
			// Dropped files without an accepted extension are skipped without notice.
			AddFiles((from file in (string[])e.Data.GetData(DataFormats.FileDrop)
					  where IsAcceptedFile(file)
					  select file).ToArray());
		}

		private void listViewFiles_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				// Unless at least one file is accepted, Effect stays at its default and the drop
				// is refused.
				if ((from file in files
					 where IsAcceptedFile(file)
					 select file).Count() > 0)
					e.Effect = DragDropEffects.Move;
			}
		}

		private void ConverterForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see these keys first; each acts only while its button is
			// enabled, so F3 during a run cancels it.
			if (e.KeyCode == Keys.F2 && tsAddFiles.Enabled)
			{
				tsAddFiles_Click(this, null);
			}
			if (e.KeyCode == Keys.F3 && tsConvert.Enabled)
			{
				tsConvert_Click(this, null);
			}
		}

		private void tsRemoveFromList_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvi in listViewFiles.SelectedItems)
			{
				lvi.Remove();
			}
			RefreshGui();
		}

		private void ctxListView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu opens only when at least one item is selected.
			e.Cancel = listViewFiles.SelectedItems.Count == 0;
		}

		private void ConverterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saved here so that the next Load restores the same output format.
			Settings.Default.OutputFormatSelectedIndex = tsComboBoxOutputFiles.SelectedIndex;
			Settings.Default.Save();
		}
		#endregion
	}
}
