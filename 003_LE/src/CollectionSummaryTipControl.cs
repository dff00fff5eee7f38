/*
 * Shows one randomly chosen usage tip as a small HTML page in the embedded browser. Open must run
 * before anything else: it creates the random source and splits the tip resource into entries.
 * ShowTip, also run by the More link, then picks an entry and places it with the style into the
 * HTML template.
 */
using System;
using System.Windows.Forms;
using LE;

namespace LE
{
	public partial class CollectionSummaryTipControl : UserControl
	{
		#region Constants

		private const string TEXT_STYLE = "<style type=\"text/css\"> h1 {" +
			"    font-family: Calibri;" +
			"    font-size: .9em;" +
			"    font-weight: normal; " +
			"  } h1 strong {\t" +
			" font-weight: bold;" +
			"    font-size: 1.00em;\t" +
			"} a { " +
			"    color: rgb(0,78,152); " +
			"} </style> ";
		private const string TEXT_HTML = "<html>@STYLE" +
			"<h1>@TEXT</h1>" +
			"</html>";
		#endregion

		#region Members

		private string[] tips;
		private Random rand;

		#endregion

		#region Event Handlers

		private void moreLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowTip();
		}

		#endregion

		#region Methods

		public void Open()
		{
			rand = new Random();
			// Load Tips
			tips = Properties.Resources.Tips.ToString().Split("\r".ToCharArray());
			// Show Random Tip
			ShowTip();
		}

		private void ShowTip()
		{
			// Pick Tip
			int pos = rand.Next(0, tips.Length);
			// The upper bound of Next is exclusive, so pos stays between 0 and Length - 1; with 5
			// tips it is 0 to 4.
			string text = tips[pos];
			// Show Tip
			string html = TEXT_HTML;
			html = html.Replace("@STYLE", TEXT_STYLE);
			html = html.Replace("@TEXT", text);
			webBrowser.DocumentText = html;
		}
		#endregion
	}
}
