/*
 * Shows the entries a web site's search page lists for a term, read through an HTMLWebSource, so
 * that the user can tie the item to one of them. Ticking an entry unticks the others, and a
 * double-click opens its page. OK hands back the ticked entry through WebLink and its ID on the
 * site through WebsiteID; both say nothing (null and empty) when no entry is ticked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class WebSearchHTMLScrapeForm : Form
	{
		private const string TEXT_NOENTRIES = "No entries were found.";

		private HTMLWebSource webSource;
		private Label header1Label;
		private Label header2Label;
		private ListView linkListView;
		private ColumnHeader textColumnHeader;
		private Label emptyListLabel;
		private Button OKButton;
		private Button cancelButton;

		/// <summary>
		/// Reads the ticked entry, not the selected one. The ItemChecked handler keeps at most one
		/// entry ticked, so the first checked item is the choice.
		/// </summary>
		public HTMLWebLink WebLink
		{
			get
			{
				if (this.linkListView.CheckedItems.Count < 1)
					return null;
				return (HTMLWebLink)this.linkListView.CheckedItems[0].Tag;
			}
		}

		/// <summary>
		/// Empty when nothing is ticked; otherwise the web source takes the ID out of the ticked
		/// entry's link.
		/// </summary>
		public string WebsiteID
		{
			get { return this.WebLink == null ? string.Empty : this.webSource.ParseIDFromLink(this.WebLink.Link); }
		}

		public WebSearchHTMLScrapeForm(HTMLWebSource webSource)
		{
			InitializeComponent();
			this.webSource = webSource;
			this.header1Label.Text = webSource.HeaderLabel1;
			this.header2Label.Text = webSource.HeaderLabel2;
		}

		/// <summary>
		/// The list is fetched on the UI thread once the form is on screen. DoEvents lets the form
		/// paint and the busy cursor appear before the blocking call. The finally block clears the
		/// busy cursor even if the fetch throws.
		/// </summary>
		private void WebSearchHTMLScrapeForm_Shown(object sender, EventArgs e)
		{
			StringList errors = new StringList();
			List<HTMLWebLink> links;
			try
			{
				UI.ShowBusy(true);
				Application.DoEvents();
				links = this.webSource.GetListOfLinks(ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			foreach (HTMLWebLink link in links)
			{
				ListViewItem item = new ListViewItem(link.Text);
				item.Tag = link;
				this.linkListView.Items.Add(item);
			}

			// When the list is empty, a label over the list shows the reported errors, or the
			// no-entries text if there were none.
			if (links.Count < 1)
			{
				this.emptyListLabel.Text = errors.Count() > 0 ? errors.ToString() : TEXT_NOENTRIES;
				this.emptyListLabel.Visible = true;
			}
		}

		/// <summary>
		/// Unticking also raises this event, so the early return stops the unticks done below from
		/// running the loop again.
		/// </summary>
		private void linkListView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (!e.Item.Checked)
				return;
			foreach (ListViewItem item in this.linkListView.CheckedItems)
				if (item != e.Item)
					item.Checked = false;
		}

		/// <summary>
		/// Opens the selected entry's link, whether or not it is ticked.
		/// </summary>
		private void linkListView_DoubleClick(object sender, EventArgs e)
		{
			if (this.linkListView.SelectedItems.Count > 0)
				Helper.OpenFile(((HTMLWebLink)this.linkListView.SelectedItems[0].Tag).Link);
		}

		/// <summary>
		/// emptyListLabel is added to Controls before linkListView, so it sits on top of the list
		/// where they overlap.
		/// </summary>
		private void InitializeComponent()
		{
			this.header1Label = new Label();
			this.header2Label = new Label();
			this.linkListView = new ListView();
			this.textColumnHeader = new ColumnHeader();
			this.emptyListLabel = new Label();
			this.OKButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// header1Label
			// 
			this.header1Label.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.header1Label.Location = new Point(16, 12);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new Size(440, 30);
			// 
			// header2Label
			// 
			this.header2Label.Location = new Point(16, 44);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new Size(440, 17);
			// 
			// linkListView
			// 
			this.textColumnHeader.Width = 415;
			this.linkListView.CheckBoxes = true;
			this.linkListView.Columns.Add(this.textColumnHeader);
			this.linkListView.FullRowSelect = true;
			this.linkListView.HeaderStyle = ColumnHeaderStyle.None;
			this.linkListView.Location = new Point(16, 66);
			this.linkListView.MultiSelect = false;
			this.linkListView.Name = "linkListView";
			this.linkListView.Size = new Size(440, 240);
			this.linkListView.TabIndex = 0;
			this.linkListView.View = View.Details;
			this.linkListView.ItemChecked += new ItemCheckedEventHandler(this.linkListView_ItemChecked);
			this.linkListView.DoubleClick += new EventHandler(this.linkListView_DoubleClick);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.BackColor = SystemColors.Window;
			this.emptyListLabel.Location = new Point(26, 76);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new Size(420, 60);
			this.emptyListLabel.Visible = false;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.FlatStyle = FlatStyle.System;
			this.OKButton.Location = new Point(300, 318);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(381, 318);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// WebSearchHTMLScrapeForm
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(472, 355);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.header1Label);
			this.Controls.Add(this.header2Label);
			this.Controls.Add(this.linkListView);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebSearchHTMLScrapeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Search the web";
			this.Shown += new EventHandler(this.WebSearchHTMLScrapeForm_Shown);
			this.ResumeLayout(false);
		}
	}
}
