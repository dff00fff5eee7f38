/*
 * The starting layout of a new label report: a single detail band, the first section, which the
 * label wizard turns into a grid of fixed-size label cells and fills with fields. NoOfLabelsToSkip
 * leaves that many cells empty at the start of the first sheet, so a partly used sheet of labels
 * can be printed on. The skip is attached when the report starts, because a stored layout loaded
 * after construction replaces the sections.
 */
using System;
using DataDynamics.ActiveReports;

namespace LE
{
	public class LabelReport : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Detail detail;

		private int noOfLabelsToSkip;
		private int noOfLabelsSkipped;

		/// <summary>
		/// How many label cells to leave empty before the first record.
		/// </summary>
		public int NoOfLabelsToSkip
		{
			get { return noOfLabelsToSkip; }
			set { noOfLabelsToSkip = value; }
		}

		public LabelReport()
		{
			InitializeComponent();
			this.ReportStart += new EventHandler(LabelReport_ReportStart);
		}

		private void LabelReport_ReportStart(object sender, EventArgs e)
		{
			noOfLabelsSkipped = 0;
			for (int i = 0; i < this.Sections.Count; i++)
			{
				if (this.Sections[i] is Detail)
				{
					this.Sections[i].Format += new EventHandler(detail_Format);
					break;
				}
			}
		}

		/// <summary>
		/// Moves on one cell without printing it or using up the record, until enough are skipped.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
			if (noOfLabelsSkipped < noOfLabelsToSkip)
			{
				noOfLabelsSkipped++;
				this.LayoutAction = LayoutAction.MoveLayout;
			}
		}

		#region ActiveReport Designer generated code

		private void InitializeComponent()
		{
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.detail.Height = 1F;
			this.detail.Name = "detail";
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 6.5F;
			this.Sections.Add(this.detail);
		}

		#endregion
	}
}
