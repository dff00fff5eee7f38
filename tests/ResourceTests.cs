using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// The resources that LE's windows and reports load.
	[Collection(DatabaseCollection.Name)]
	public class ResourceTests
	{
		public ResourceTests(DatabaseFixture database)
		{
			ProgramState.Ensure();
		}

		/// <summary>
		/// Each Form and UserControl of LE.exe (but the main window, which the start-up opens) is
		/// made with the arguments a caller passes for a new record, shown, closed and disposed. A
		/// resource that is missing or does not fit its control fails while InitializeComponent
		/// loads it; a window that fails for want of data is left to its own tests.
		/// </summary>
		[Fact]
		public void EveryWindowOfTheProgramOpensWithItsResources()
		{
			List<string> failures = new List<string>();
			System.Threading.ThreadExceptionEventHandler onError = (sender, e) =>
			{
				if (IsResourceFault(e.Exception)) failures.Add(e.Exception.ToString());
			};
			Application.ThreadException += onError;
			try
			{
				using (new FormDriver(dialog => DialogResult.Cancel))
				{
					foreach (Type type in typeof(mainForm).Assembly.GetTypes()
						.Where(t => !t.IsAbstract && t != typeof(mainForm) && (t.IsSubclassOf(typeof(Form)) || t.IsSubclassOf(typeof(UserControl)))))
					{
						ConstructorInfo constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length)
							.FirstOrDefault(c => c.GetParameters().All(p => ArgumentFor(p.ParameterType) != Missing.Value));
						if (constructor == null)
							continue;
						try
						{
							using (Control window = (Control)constructor.Invoke(constructor.GetParameters().Select(p => ArgumentFor(p.ParameterType)).ToArray()))
							{
								Form form = window as Form;
								if (form == null)
									continue;
								form.Show();
								form.Close();
							}
						}
						catch (TargetInvocationException exception)
						{
							if (IsResourceFault(exception.InnerException))
								failures.Add(type.Name + ": " + exception.InnerException);
						}
						catch (Exception exception)
						{
							if (IsResourceFault(exception))
								failures.Add(type.Name + ": " + exception);
						}
					}
				}
			}
			finally
			{
				Application.ThreadException -= onError;
			}
			Assert.Empty(failures);
		}

		/// <summary>
		/// The report layouts that the database update stores as templates (from the program's
		/// resources) load into the report engine through the program's Report class and run
		/// their own queries onto pages, without the load error the program would show.
		/// </summary>
		[Fact]
		public void EveryStoredReportLayoutLoadsAndRuns()
		{
			StringList errors = new StringList();
			DataTable templates = DataObject.OpenQuery("SELECT ID, Name FROM Template WHERE Layout LIKE '<Report%'", ref errors);
			Assert.Equal("", errors.Text);
			Assert.Equal(13, templates.Rows.Count);

			using (FormDriver driver = new FormDriver())
			{
				foreach (DataRow template in templates.Rows)
					using (Report report = new Report((int)template["ID"]))
					{
						Assert.True(report.Run(ref errors), template["Name"] + ": " + errors.Text);
						Assert.Equal((string)template["Name"], report.ActiveReport.Name);
					}
				Assert.Empty(driver.Seen);
			}
		}

		/// <summary>
		/// The dialogs whose foot was cut off show every control above their bottom
		/// edge, at the size they open with under Mono: the tour, the questionnaire, the machine list, a
		/// field, the series list, the export wizard's first page, the label and custom report wizards'
		/// settings pages, the item reports, the Book Collection import and the artist link.
		/// </summary>
		[Fact]
		public void TheDialogsShowTheirControlsInsideTheirWindow()
		{
			StringList errors = new StringList();
			int field = (int)DataObject.OpenQuery("SELECT ID FROM DatabaseField WHERE Name = 'CurrentValue'", ref errors).Rows[0]["ID"];
			Media print = new Media("PRINT");
			List<string> outside = new List<string>();
			using (new FormDriver(dialog => DialogResult.Cancel))
				foreach (Func<Form> open in new Func<Form>[] { () => new WalkthroughForm(), () => new QuestionnaireForm(),
					() => new RegistrationListForm(), () => new FieldDetailForm(field), () => new SeriesListForm(-1, print),
					() => new DelimitedFileExportForm(print, new Janus.Windows.GridEX.GridEX()), () => new NewLabelReport(print),
					() => new CollectionItemReportForm(print, -1), () => new NewReportForm(print), () => new BookCollectionImportForm(),
					() => new ArtistLinkDetailForm(-1, -1, ArtistLink.ArtistTypes.CollectionItem, print) })
					using (Form form = open())
					{
						form.Show();
						if (form is NewLabelReport || form is NewReportForm)
						{
							FormDriver.Find<Control>(form, "nameOfReportTextBox").Text = "Labels";
							FormDriver.Click(form, "nextButton");
						}
						// A wizard's page fills the window down behind its footer, which hides what lies below its top.
						List<Control> footers = form.Controls.Cast<Control>().Where(c => c.Visible && c.Dock == DockStyle.Bottom).ToList();
						int foot = footers.Select(c => c.Top).DefaultIfEmpty(form.ClientSize.Height).Min();
						outside.AddRange(FormDriver.AllControls(form)
							.Where(c => c.Visible && c.Dock != DockStyle.Fill && !footers.Any(footer => footer == c || footer.Contains(c))
								&& form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Bottom > foot)
							.Select(c => form.GetType().Name + "." + c.Name));
					}
			Assert.Empty(outside);
		}

		private static bool IsResourceFault(Exception exception)
		{
			for (Exception e = exception; e != null; e = e.InnerException)
				if (e is MissingManifestResourceException || (e.StackTrace ?? "").Contains("InitializeComponent"))
					return true;
			return false;
		}

		/// <summary>
		/// What the callers pass for a parameter of this type for a new record: -1 for an ID, the
		/// media type of books, an empty value, no item to copy; Missing for a type no caller makes
		/// without data.
		/// </summary>
		private static object ArgumentFor(Type type)
		{
			if (type == typeof(int)) return -1;
			if (type == typeof(bool)) return false;
			if (type == typeof(string)) return string.Empty;
			if (type == typeof(Media)) return new Media("PRINT");
			if (type == typeof(DataTable)) return new DataTable();
			if (type.IsByRef && type.GetElementType() == typeof(StringList)) return new StringList();
			if (type.IsEnum) return Enum.GetValues(type).GetValue(0);
			if (type == typeof(Report)) return new Report(Report.Types.Standard);
			if (type == typeof(CollectionItemCopyObject)) return null;
			ConstructorInfo empty = type.GetConstructor(Type.EmptyTypes);
			return empty != null ? empty.Invoke(null) : Missing.Value;
		}
	}
}
