/*
 * Imports one web search result into the catalogue. It shows the result in the import control of
 * its media type (books or music), where the user can edit the fields and tick what to take, and
 * Import saves it as a new item, or over or beside the matching one as the overwrite and copy
 * options say. The wizard calls ShowDialog to review a result, or Import alone to import it without
 * showing anything. A result of a media type without an import control cannot be imported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class WebSearchItemImportForm : Form
	{
		private const string ERROR_CANNOTIMPORTMEDIATYPE = "Items of this media type cannot be imported from the web.";

		private WebResultList item;
		private bool overwriteAllFields;
		private bool createDuplicateAsCopy;
		private bool isAutoImport;
		private WebSearchPrintItemImportControl printItemImportControl;
		private WebSearchMusicItemImportControl musicItemImportControl;
		private Panel footerPanel;
		private Button importButton;
		private Button cancelButton;

		public WebSearchItemImportForm(Media mediaType, bool overwriteAllFields, bool createDuplicateAsCopy, bool isAutoImport, WebResultList item)
		{
			InitializeComponent();
			this.item = item;
			this.overwriteAllFields = overwriteAllFields;
			this.createDuplicateAsCopy = createDuplicateAsCopy;
			this.isAutoImport = isAutoImport;

			Control importControl = null;
			if (mediaType.Name == Media.MediaTypes.PRINT)
			{
				this.printItemImportControl = new WebSearchPrintItemImportControl();
				this.printItemImportControl.FillValues(item);
				importControl = this.printItemImportControl;
			}
			else if (mediaType.Name == Media.MediaTypes.MUSIC)
			{
				this.musicItemImportControl = new WebSearchMusicItemImportControl();
				this.musicItemImportControl.FillValues(item);
				importControl = this.musicItemImportControl;
			}

			if (importControl != null)
			{
				importControl.Dock = DockStyle.Fill;
				this.Controls.Add(importControl);
				importControl.BringToFront();
			}
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			if (!Import())
				this.DialogResult = DialogResult.None;
			else
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Checks the fields and saves the result; false when a field is incomplete or the media type
		/// has no import. The result is marked as imported (and stays importing) once saved.
		/// </summary>
		public bool Import()
		{
			if (this.printItemImportControl == null && this.musicItemImportControl == null)
			{
				if (!this.isAutoImport)
					UI.ShowErrorDialog(ERROR_CANNOTIMPORTMEDIATYPE);
				return false;
			}

			bool isValid = this.printItemImportControl != null
				? this.printItemImportControl.Validate(this.isAutoImport)
				: this.musicItemImportControl.Validate(this.isAutoImport);
			if (!isValid)
				return false;

			try
			{
				UI.ShowBusy(true);
				this.item.IsImporting = true;
				if (this.printItemImportControl != null)
					this.printItemImportControl.Import(this.overwriteAllFields, this.createDuplicateAsCopy);
				else
					this.musicItemImportControl.Import(this.overwriteAllFields, this.createDuplicateAsCopy);
				this.item.HasBeenImported = true;
			}
			finally
			{
				// An imported result stays taken, so the wizard's automatic import moves on to the next.
				this.item.IsImporting = this.item.HasBeenImported;
				UI.ShowBusy(false);
			}
			return true;
		}

		private void InitializeComponent()
		{
			this.footerPanel = new Panel();
			this.importButton = new Button();
			this.cancelButton = new Button();
			this.footerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// importButton
			// 
			this.importButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.importButton.FlatStyle = FlatStyle.System;
			this.importButton.Location = new Point(344, 10);
			this.importButton.Name = "importButton";
			this.importButton.Size = new Size(75, 25);
			this.importButton.TabIndex = 0;
			this.importButton.Text = "Import";
			this.importButton.Click += new EventHandler(this.importButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(425, 10);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.importButton);
			this.footerPanel.Controls.Add(this.cancelButton);
			this.footerPanel.Dock = DockStyle.Bottom;
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new Size(512, 45);
			// 
			// WebSearchItemImportForm
			// 
			this.AcceptButton = this.importButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(512, 560);
			this.Controls.Add(this.footerPanel);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.Name = "WebSearchItemImportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import Item";
			this.footerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
