/*
 * Wraps a report in a maximized viewer window and runs it on demand to preview, print, or export
 * it as PDF, HTML or RTF to a file or a memory stream. Both constructors build the controls and
 * then call Open, which adds an Export button and, when designing is allowed, a Design button to
 * the viewer toolbar; viewer_ToolClick routes their clicks by tool Id. Every public output method
 * follows one pattern: return false if there is no report, show the busy state, run the report,
 * act on its document only if the run succeeded, turn exceptions into messages in the caller's
 * error list, and always clear the busy state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Html;
using DataDynamics.ActiveReports.Export.Rtf;
using DataDynamics.ActiveReports.Toolbar;
using DataDynamics.ActiveReports.Viewer;

namespace LE
{
	public class ReportViewerForm : System.Windows.Forms.Form
	{
		private const string BUTTON_DESIGN = "Design...";
		private const string BUTTON_DESIGNTIP = "Edit the design of this report.";
		private const string BUTTON_EXPORT = "Export";
		private const string BUTTON_EXPORTTIP = "Export report to file.";
		private DataDynamics.ActiveReports.Viewer.Viewer viewer;
		private DataDynamics.ActiveReports.Export.Pdf.PdfExport pdfExport;
		private DataDynamics.ActiveReports.Export.Html.HtmlExport htmlExport;
		private DataDynamics.ActiveReports.Export.Rtf.RtfExport rtfExport;
		/// <summary>
		/// The two picture boxes stay hidden; they only carry the icon images that Open copies into
		/// the toolbar image list.
		/// </summary>
		private System.Windows.Forms.PictureBox designPictureBox;
		private System.Windows.Forms.PictureBox exportPictureBox;
		private Report report = null;
		private bool allowDesigning;
		/// <summary>
		/// Holds the last toolbar button Open created: the Design button when designing is allowed,
		/// otherwise the Export button.
		/// </summary>
		private DataDynamics.ActiveReports.Toolbar.Button button = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ReportViewerForm));
			viewer = new DataDynamics.ActiveReports.Viewer.Viewer();
			pdfExport = new DataDynamics.ActiveReports.Export.Pdf.PdfExport();
			htmlExport = new DataDynamics.ActiveReports.Export.Html.HtmlExport();
			rtfExport = new DataDynamics.ActiveReports.Export.Rtf.RtfExport();
			designPictureBox = new System.Windows.Forms.PictureBox();
			exportPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize) (designPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (exportPictureBox)).BeginInit();
			SuspendLayout();
			// 
			// viewer
			// 
			viewer.BackColor = System.Drawing.SystemColors.Control;
			viewer.Dock = System.Windows.Forms.DockStyle.Fill;
			viewer.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
			viewer.Location = new System.Drawing.Point(0, 0);
			viewer.Name = "viewer";
			viewer.ReportViewer.CurrentPage = 0;
			viewer.ReportViewer.MultiplePageCols = 3;
			viewer.ReportViewer.MultiplePageRows = 2;
			viewer.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
			viewer.Size = new System.Drawing.Size(524, 421);
			viewer.TabIndex = 0;
			viewer.TableOfContents.Text = "Table Of Contents";
			viewer.TableOfContents.Width = 200;
			viewer.TabTitleLength = 35;
			viewer.Toolbar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			viewer.ToolClick += new DataDynamics.ActiveReports.Toolbar.ToolClickEventHandler(this.viewer_ToolClick);
			// 
			// pdfExport
			// 
			pdfExport.Options.Application = "Library Express";
			pdfExport.Security.Permissions = DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowPrint | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowModify | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowCopy | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowModifyAnnotations | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowFillIn | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowAccessibleReaders | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowAssembly;
			// 
			// htmlExport
			// 
			htmlExport.Title = "Library Express";
			// 
			// rtfExport
			// 
			rtfExport.EnableShapes = false;
			// 
			// designPictureBox
			// 
			designPictureBox.Image = ((System.Drawing.Image) (resources.GetObject("designPictureBox.Image")));
			designPictureBox.Location = new System.Drawing.Point(216, 32);
			designPictureBox.Name = "designPictureBox";
			designPictureBox.Size = new System.Drawing.Size(16, 16);
			designPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			designPictureBox.TabIndex = 1;
			designPictureBox.TabStop = false;
			designPictureBox.Visible = false;
			// 
			// exportPictureBox
			// 
			exportPictureBox.Image = ((System.Drawing.Image) (resources.GetObject("exportPictureBox.Image")));
			exportPictureBox.Location = new System.Drawing.Point(250, 32);
			exportPictureBox.Name = "exportPictureBox";
			exportPictureBox.Size = new System.Drawing.Size(16, 16);
			exportPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			exportPictureBox.TabIndex = 2;
			exportPictureBox.TabStop = false;
			exportPictureBox.Visible = false;
			// 
			// ReportViewerForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(524, 421);
			this.Controls.Add(exportPictureBox);
			this.Controls.Add(designPictureBox);
			this.Controls.Add(viewer);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "ReportViewerForm";
			ShowIcon = false;
			Text = "ReportViewerForm";
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize) (designPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (exportPictureBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		private System.ComponentModel.IContainer components = null;

		public bool AllowDesigning
		{
			get
			{
				return allowDesigning;
			}
			set
			{
				// Changing the flag after Open has run does not add or remove the Design button;
				// it only enables or disables whichever button the button field holds.
				if (button != null) button.Enabled = value;
				allowDesigning = value;
			}
		}

		public ReportViewerForm(Report report)
		{
			InitializeComponent();
			this.report = report;
			// This constructor always offers the Design button; the other one lets the caller
			// decide.
			this.allowDesigning = true;
			this.Open();
		}

		public ReportViewerForm(Report report, bool allowDesigning)
		{
			InitializeComponent();
			this.report = report;
			this.allowDesigning = allowDesigning;
			this.Open();
		}

		private void viewer_ToolClick(object sender, DataDynamics.ActiveReports.Toolbar.ToolClickEventArgs e)
		{
			// Ids 998 and 999 are the values Open assigns to the Export and Design buttons, so the
			// two places must stay in step.
			if (e.Tool.Id == 998L) Export();
			if (e.Tool.Id == 999L) Design();
		}

		private void Open()
		{
			try
			{
				this.Text = "Report Viewer";				
				UI.ShowBusy(true);
				
				// Adding the icon first makes Count-1 the index of that icon when the button's
				// ImageIndex is set.
				viewer.Toolbar.Images.Images.Add(exportPictureBox.Image);
				button = new DataDynamics.ActiveReports.Toolbar.Button();
				DataDynamics.ActiveReports.Toolbar.Separator s1 = new DataDynamics.ActiveReports.Toolbar.Separator();
				button.Caption = BUTTON_EXPORT;
				button.ToolTip = BUTTON_EXPORTTIP;			
				button.ImageIndex = viewer.Toolbar.Images.Images.Count-1;
				button.ButtonStyle = DataDynamics.ActiveReports.Toolbar.ButtonStyle.TextAndIcon;
				button.Id = 998L;
				// Inserting the button and then the separator at the same index leaves the
				// separator just before the button: separator at 24, button at 25.
				viewer.Toolbar.Tools.Insert(24,button);
				viewer.Toolbar.Tools.Insert(24,s1);

				if (allowDesigning)
				{
					viewer.Toolbar.Images.Images.Add(designPictureBox.Image);
					button = new DataDynamics.ActiveReports.Toolbar.Button();
					DataDynamics.ActiveReports.Toolbar.Separator s2 = new DataDynamics.ActiveReports.Toolbar.Separator();
					button.Caption = BUTTON_DESIGN;
					button.ToolTip = BUTTON_DESIGNTIP;
					button.ImageIndex = viewer.Toolbar.Images.Images.Count-1;
					button.ButtonStyle = DataDynamics.ActiveReports.Toolbar.ButtonStyle.TextAndIcon;
					button.Id = 999L;
					// Index 26 is just past the Export pair, giving separator at 26 and Design
					// button at 27; moving the Export pair means changing this index too.
					viewer.Toolbar.Tools.Insert(26,button);
					viewer.Toolbar.Tools.Insert(26,s2);
				}
			}
			finally
			{
				// ShowBusy(false) runs even if building the toolbar throws.
				UI.ShowBusy(false);
			}
		}

		public bool Preview(ref StringList errorList)
		{
			// With no report the method returns false without adding anything to errorList.
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
				// The viewer is pointed at the report's document before the run so it shows the
				// pages the run produces; the dialog opens only if Run succeeded, and true is
				// returned once the dialog closes.
				viewer.Document = report.Document;
				if (report.Run(ref errorList))
				{
					this.ShowDialog();
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool Print(ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
				viewer.Document = report.Document;
				if (report.Run(ref errorList))
				{
					// Printing goes through the document directly; the viewer window is not shown.
					report.Document.Print(false, true);
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool ExportToPDF(string filename, ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
				// File exports do not touch the viewer; they run the report and hand its document
				// to the exporter configured in InitializeComponent.
				if (report.Run(ref errorList))
				{
					pdfExport.Export(report.Document,filename);
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool ExportToPDF(ref MemoryStream stream, ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
			
				if (report.Run(ref errorList))
				{
					pdfExport.Export(report.Document,stream);
					// Rewinding lets the caller read the exported bytes from the start without
					// seeking.
					stream.Position = 0;
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool ExportToHTML(string filename, ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
			
				if (report.Run(ref errorList))
				{
					htmlExport.Export(report.Document,filename);
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool ExportToRTF(string filename, ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
			
				if (report.Run(ref errorList))
				{
					rtfExport.Export(report.Document,filename);
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool ExportToRTF(ref MemoryStream stream, ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
			
				if (report.Run(ref errorList))
				{
					rtfExport.Export(report.Document,stream);
					stream.Position = 0;
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public bool ExportToHTML(ref MemoryStream stream, ref StringList errorList)
		{
			if (report == null) return false;
			try
			{
				UI.ShowBusy(true);
			
				if (report.Run(ref errorList))
				{
					htmlExport.Export(report.Document,stream);
					stream.Position = 0;
					return true;
				} 
				return false;
			}
			catch (Exception e)
			{
				errorList.Add(e.Message);
				return false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Design()
		{
			// The role is checked on every click, apart from allowDesigning, so a visible Design
			// button can still be refused here.
			if (!Security.MembershipRole.GetFieldAsBool("AllowEdit")) 
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}
			report.Edit();
			// Setting DialogResult closes the modal viewer after editing, so Preview then returns
			// true to its caller.
			DialogResult = DialogResult.OK;
		}

		private void Export()
		{
			StringList errorList = new StringList();
			// The export dialog chooses format and file name; only the PDF, HTM and RTF types lead
			// to an export, and cancelling does nothing.
			using (ReportExportDetailForm form = new ReportExportDetailForm())
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
				
					bool exported = true;
					if (form.ExportType == Report.ExportTypes.PDF) exported = ExportToPDF(form.Filename,ref errorList);
					if (form.ExportType == Report.ExportTypes.HTM) exported = ExportToHTML(form.Filename,ref errorList);
					if (form.ExportType == Report.ExportTypes.RTF) exported = ExportToRTF(form.Filename,ref errorList);
					if (!exported) UI.ShowErrorDialog("The report could not be exported.\r\r" + errorList.Text);
				}
			}
		}
	}
}
