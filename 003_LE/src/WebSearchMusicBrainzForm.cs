/*
 * Lets the user pick the album of a scanned CD when MusicBrainz finds several releases with its
 * artist and title: one line per release with its title and ASIN. OK or a double-click hands the
 * chosen release row back through SelectedRow, null when none was chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class WebSearchMusicBrainzForm : Form
	{
		private Label promptLabel;
		private ListView releaseListView;
		private ColumnHeader titleColumnHeader;
		private ColumnHeader asinColumnHeader;
		private Button OKButton;
		private Button cancelButton;

		/// <summary>
		/// Reads the selection; MultiSelect is off, so there is at most one selected row.
		/// </summary>
		public DataRow SelectedRow
		{
			get
			{
				if (this.releaseListView.SelectedItems.Count < 1)
					return null;
				return (DataRow)this.releaseListView.SelectedItems[0].Tag;
			}
		}

		/// <summary>
		/// Each row must have "title" and "asin" columns. The first release is preselected, so
		/// pressing OK at once returns it. An empty table leaves SelectedRow null.
		/// </summary>
		public WebSearchMusicBrainzForm(DataTable releases)
		{
			InitializeComponent();

			foreach (DataRow row in releases.Rows)
			{
				ListViewItem item = new ListViewItem(row["title"].ToString());
				item.SubItems.Add(row["asin"].ToString());
				item.Tag = row;
				this.releaseListView.Items.Add(item);
			}
			if (this.releaseListView.Items.Count > 0)
				this.releaseListView.Items[0].Selected = true;
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog as OK, just like the OK button.
		/// </summary>
		private void releaseListView_DoubleClick(object sender, EventArgs e)
		{
			if (this.SelectedRow != null)
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// HideSelection is off, so the preselected row stays highlighted while the list does not
		/// have focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.promptLabel = new Label();
			this.releaseListView = new ListView();
			this.titleColumnHeader = new ColumnHeader();
			this.asinColumnHeader = new ColumnHeader();
			this.OKButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// promptLabel
			// 
			this.promptLabel.Location = new Point(16, 12);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.Size = new Size(400, 30);
			this.promptLabel.Text = "Several albums match this CD. Select the album to search for, then click OK:";
			// 
			// releaseListView
			// 
			this.titleColumnHeader.Text = "Title";
			this.titleColumnHeader.Width = 290;
			this.asinColumnHeader.Text = "ASIN";
			this.asinColumnHeader.Width = 100;
			this.releaseListView.Columns.AddRange(new ColumnHeader[] { this.titleColumnHeader, this.asinColumnHeader });
			this.releaseListView.FullRowSelect = true;
			this.releaseListView.HideSelection = false;
			this.releaseListView.Location = new Point(16, 46);
			this.releaseListView.MultiSelect = false;
			this.releaseListView.Name = "releaseListView";
			this.releaseListView.Size = new Size(400, 200);
			this.releaseListView.TabIndex = 0;
			this.releaseListView.View = View.Details;
			this.releaseListView.DoubleClick += new EventHandler(this.releaseListView_DoubleClick);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.FlatStyle = FlatStyle.System;
			this.OKButton.Location = new Point(260, 258);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(341, 258);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// WebSearchMusicBrainzForm
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(432, 295);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.releaseListView);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebSearchMusicBrainzForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "MusicBrainz";
			this.ResumeLayout(false);
		}
	}
}
