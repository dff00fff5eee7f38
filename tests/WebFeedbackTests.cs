/*
 * The test fills in both pages of the questionnaire and confirms the send. The FormDriver answers
 * Yes to every dialog it sees. The test then waits for DATA/feedback.txt to hold a line with its
 * note and checks each answer field on that line.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Help > Give us your feedback (QuestionnaireForm) sends the answers to the survey host, which
	// the web host stand-in records in DATA/feedback.txt.
	[Collection(DatabaseCollection.Name)]
	public class WebFeedbackTests : IClassFixture<WebHostFixture>
	{
		private readonly WebHostFixture web;

		public WebFeedbackTests(WebHostFixture web)
		{
			this.web = web;
		}

		[Fact]
		public void TheQuestionnaireSendsItsAnswersToTheSurveyHost()
		{
			string feedback = Path.Combine(web.Data, "feedback.txt");
			// The GUID makes the note unique, so the Single call below matches only this run's
			// line even if feedback.txt already holds other lines.
			string note = "Lending & loans " + Guid.NewGuid().ToString("N");
			using (FormDriver driver = new FormDriver(dialog => DialogResult.Yes))
			using (QuestionnaireForm form = new QuestionnaireForm())
			{
				form.Show();
				FormDriver.Get<ComboBox>(form, "question1ComboBox").SelectedIndex = 2;
				FormDriver.Get<ComboBox>(form, "question2ComboBox").Text = "5000";
				FormDriver.Get<RadioButton>(form, "question3YesRadioButton").Checked = true;
				FormDriver.Click(form, "nextButton");
				FormDriver.Get<CheckBox>(form, "question4bCheckBox").Checked = true;
				FormDriver.Get<TextBox>(form, "question5TextBox").Text = note;
				FormDriver.Click(form, "nextButton");

				Assert.Equal(new[] { "Are you ready to submit these answers?" }, driver.Seen);
				// The test waits on the file rather than reading it at once, because the answers
				// reach it through the web host. The 5 is the limit passed to Pump.
				driver.Pump(() => File.Exists(feedback) && File.ReadAllText(feedback).Contains(note), 5);
			}

			string[] answers = File.ReadAllLines(feedback).Single(line => line.Contains(note)).Split('\t');
			// Skip(1) drops the first tab-separated field of the line. Index 2 of question 1 comes
			// back as "Church library " with its trailing space. The three unticked boxes (4a, 4c
			// and 4d) are recorded as False.
			Assert.Equal(new[] { "Q1=Church library ", "Q2=5000", "Q3=True", "Q4a=False", "Q4b=True", "Q4c=False", "Q4d=False", "Q5=" + note }, answers.Skip(1));
		}
	}
}
