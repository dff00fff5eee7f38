/*
 * Answers the modal windows that the code under test opens on the test's thread (an item editor
 * shown with ShowDialog, a message box, a picker). A WinForms timer runs inside the modal loop:
 * each time a modal window comes on top (newly shown, or again once a window it opened has
 * closed) it gets the next answer, in the order given, posted to the window so that an answer
 * may itself open further windows. A window with no answer left is dismissed (its Cancel
 * button, else its last button, as No or OK in a message box), and so is one whose answer
 * throws or that is still open 10 seconds after its answer. Shown lists each answered window as
 * "caption: message" (a message box's text); Unanswered those that were dismissed.
 *
 *   using (DialogDriver driver = new DialogDriver(form => Fill(form), DialogDriver.Reply(DialogResult.Yes)))
 *       list.Add();
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LE.Tests
{
	public sealed class DialogDriver : IDisposable
	{
		private readonly Timer timer = new Timer();
		private readonly Queue<Action<Form>> answers;
		private Form top;
		private bool isTopAnswered;
		private int ticksSinceAnswer;

		public List<string> Shown { get; private set; }
		public List<string> Unanswered { get; private set; }

		public DialogDriver(params Action<Form>[] answers)
		{
			this.answers = new Queue<Action<Form>>(answers);
			Shown = new List<string>();
			Unanswered = new List<string>();
			timer.Interval = 50;
			timer.Tick += Answer;
			timer.Start();
		}

		/// <summary>
		/// Closes the window with the result, as its button would.
		/// </summary>
		public static Action<Form> Reply(DialogResult result)
		{
			return form => form.DialogResult = result;
		}

		/// <summary>
		/// True when every answer has been used.
		/// </summary>
		public bool IsDone
		{
			get { return answers.Count == 0; }
		}

		private static void Dismiss(Form form)
		{
			IButtonControl button = form.CancelButton ?? form.Controls.OfType<Button>().LastOrDefault();
			if (button != null)
				button.PerformClick();
			else
				form.DialogResult = DialogResult.Cancel;
		}

		private void Answer(object sender, EventArgs e)
		{
			// The topmost modal window is answered on the tick after the one that found it there,
			// once it has settled; a window that comes back on top after a window it opened has
			// closed is answered again.
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (form != top)
			{
				top = form;
				isTopAnswered = false;
				return;
			}
			if (form == null)
				return;
			// A window left open long after its answer (one that waits for something the answer
			// did not do) is dismissed, so that the test goes on and reports it.
			if (isTopAnswered)
			{
				if (++ticksSinceAnswer == 200)
				{
					Unanswered.Add(form.Text + ": still open 10 s after its answer");
					Dismiss(form);
				}
				return;
			}
			isTopAnswered = true;
			ticksSinceAnswer = 0;
			FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			string shown = form.Text + ": " + (message != null ? message.GetValue(form) : "");
			Shown.Add(shown);
			if (answers.Count == 0)
				Unanswered.Add(shown);
			Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : Dismiss;
			form.BeginInvoke((MethodInvoker)delegate
			{
				try
				{
					answer(form);
				}
				catch (Exception exception)
				{
					Unanswered.Add(shown + " (answer failed: " + exception + ")");
					Dismiss(form);
				}
			});
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
