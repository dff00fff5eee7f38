/*
 * Stand-in for the external report designer program (ReportDesigner.exe) that LE starts from
 * Report.Edit. LE saves the layout to LE_kwc5lk9.rpx in its TEMP folder, starts this program from
 * its current folder with the OLE DB connection string as the only argument, waits for it to exit
 * and loads the file back. This program opens that file (or an .rpx file named on its command
 * line) in a plain window: the layout XML (format: Engine/LayoutXml.cs of the engine stand-in) on
 * the right, its sections and controls as a tree on the left. Save checks that the report engine
 * can load the text and then writes it back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace ReportDesigner
{
	internal static class Program
	{
		/// <summary>
		/// The name LE gives the layout it hands over, in the folder of the TEMP variable.
		/// </summary>
		private const string FILENAME_DESIGNERTEMP = "LE_kwc5lk9.rpx";

		[STAThread]
		private static void Main(string[] args)
		{
			// Started by a path with a backslash in it (as LE does), Mono looks for the program's
			// assemblies in the folder above its own, so the engine is loaded from beside the program.
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
			{
				string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
				string file = Path.Combine(folder, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
				return File.Exists(file) ? System.Reflection.Assembly.LoadFrom(file) : null;
			};
			Run(args);
		}

		/// <summary>
		/// Opens the layout file LE handed over, or the .rpx file named on the command line.
		/// </summary>
		private static void Run(string[] args)
		{
			string fileName = Environment.GetEnvironmentVariable("TEMP") + @"\" + FILENAME_DESIGNERTEMP;
			foreach (string argument in args)
				if (argument.EndsWith(".rpx", StringComparison.OrdinalIgnoreCase)) fileName = argument;
			if (!File.Exists(fileName))
			{
				MessageBox.Show("There is no report layout to edit at " + fileName + ".", "Report Designer");
				return;
			}
			Application.EnableVisualStyles();
			Application.Run(new DesignerForm(fileName));
		}
	}

	internal class DesignerForm : Form
	{
		private readonly string fileName;
		private readonly TreeView layoutTree = new TreeView();
		private readonly System.Windows.Forms.TextBox layoutText = new System.Windows.Forms.TextBox();
		private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
		private bool changed;

		internal DesignerForm(string fileName)
		{
			this.fileName = fileName;
			Text = "Report Designer - " + Path.GetFileName(fileName);
			Size = new Size(1000, 700);

			ToolStrip tools = new ToolStrip();
			tools.Items.Add("Save", null, delegate { Save(); });
			tools.Items.Add("Save and Close", null, delegate { if (Save()) Close(); });
			tools.Items.Add("Close", null, delegate { Close(); });
			StatusStrip statusStrip = new StatusStrip();
			statusStrip.Items.Add(status);

			layoutText.Multiline = true;
			layoutText.ScrollBars = ScrollBars.Both;
			layoutText.WordWrap = false;
			layoutText.AcceptsTab = true;
			layoutText.Font = new Font(FontFamily.GenericMonospace, 9F);
			layoutText.Dock = DockStyle.Fill;
			layoutText.Text = File.ReadAllText(fileName);
			layoutText.TextChanged += delegate { changed = true; };
			layoutTree.Dock = DockStyle.Fill;
			layoutTree.AfterSelect += LayoutTree_AfterSelect;

			SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
			Shown += delegate
			{
				split.SplitterDistance = 260;
				layoutText.Select(0, 0);
			};
			split.Panel1.Controls.Add(layoutTree);
			split.Panel2.Controls.Add(layoutText);
			Controls.Add(split);
			Controls.Add(tools);
			Controls.Add(statusStrip);
			Check();
			changed = false;
		}

		/// <summary>
		/// Loads the text into a report, lists its sections and controls, and returns the error, if
		/// any.
		/// </summary>
		private string Check()
		{
			try
			{
				using (ActiveReport3 report = new ActiveReport3())
				{
					report.LoadLayout(new MemoryStream(Encoding.Unicode.GetBytes(layoutText.Text)));
					layoutTree.Nodes.Clear();
					for (int index = 0; index < report.Sections.Count; index++)
					{
						Section section = report.Sections[index];
						TreeNode node = layoutTree.Nodes.Add(section.GetType().Name + " " + section.Name);
						node.Tag = section.Name;
						for (int control = 0; control < section.Controls.Count; control++)
						{
							ARControl item = section.Controls[control];
							node.Nodes.Add(new TreeNode(item.GetType().Name + " " + item.Name) { Tag = item.Name });
						}
					}
					layoutTree.ExpandAll();
				}
				status.Text = "Layout is valid.";
				return null;
			}
			catch (Exception exception)
			{
				status.Text = exception.Message;
				return exception.Message;
			}
		}

		private bool Save()
		{
			string error = Check();
			if (error != null)
			{
				MessageBox.Show(this, "The layout was not saved: " + error, Text);
				return false;
			}
			File.WriteAllText(fileName, layoutText.Text, Encoding.Unicode);
			changed = false;
			status.Text = "Saved " + fileName;
			return true;
		}

		/// <summary>
		/// Shows the element of the section or control picked in the tree.
		/// </summary>
		private void LayoutTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			int at = layoutText.Text.IndexOf("Name=\"" + e.Node.Tag + "\"", StringComparison.Ordinal);
			if (at < 0) return;
			layoutText.Select(at, 0);
			layoutText.ScrollToCaret();
			layoutText.Select(at, e.Node.Tag.ToString().Length + 7);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!changed) return;
			DialogResult answer = MessageBox.Show(this, "Save the changes to the layout?", Text, MessageBoxButtons.YesNoCancel);
			if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save())) e.Cancel = true;
		}
	}
}
