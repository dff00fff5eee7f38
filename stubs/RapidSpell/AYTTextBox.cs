/*
 * Stand-in for Keyoti RapidSpell's AYTTextBox: a TextBox that a RapidSpellAsYouType can check.
 * While a checker is set, the box underlines the words it does not know, after the box has painted
 * itself, and a right click on such a word opens a menu with the suggestions, "Ignore All" and
 * "Add"; the menu also offers Cut, Copy and Paste when ShowCutCopyPasteContextMenu is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
	public class AYTTextBox : TextBox, IAYTTextBox
	{
		private const int WM_PAINT = 0x000F;

		private RapidSpellAsYouType spellChecker;
		private List<WordRange> unknownWords = new List<WordRange>();
		private Point menuPoint;

		public AYTTextBox()
		{
			this.ShowCutCopyPasteContextMenu = true;
			this.ContextMenu = new ContextMenu();
			this.ContextMenu.Popup += new EventHandler(this.ContextMenu_Popup);
		}

		public bool ShowCutCopyPasteContextMenu { get; set; }

		internal void SetSpellChecker(RapidSpellAsYouType checker)
		{
			spellChecker = checker;
			Recheck();
		}

		internal void Recheck()
		{
			unknownWords = spellChecker == null ? new List<WordRange>() : spellChecker.FindUnknownWords(this.Text);
			this.Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (spellChecker != null)
				Recheck();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			menuPoint = e.Location;
			base.OnMouseDown(e);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WM_PAINT && unknownWords.Count > 0 && spellChecker.UnderlineStyle != UnderlineStyle.None)
			{
				using (Graphics graphics = this.CreateGraphics())
					DrawUnderlines(graphics);
			}
		}

		private void DrawUnderlines(Graphics graphics)
		{
			UnderlineStyle style = spellChecker.UnderlineStyle;
			using (Pen pen = new Pen(spellChecker.UnderlineColor, style == UnderlineStyle.ThickDotted || style == UnderlineStyle.HardDotted ? 2 : 1))
			{
				if (style == UnderlineStyle.Dotted || style == UnderlineStyle.ThickDotted || style == UnderlineStyle.HardDotted)
					pen.DashStyle = DashStyle.Dot;
				else if (style == UnderlineStyle.Dash)
					pen.DashStyle = DashStyle.Dash;

				foreach (WordRange range in unknownWords)
				{
					Point start = this.GetPositionFromCharIndex(range.Start);
					int width = TextRenderer.MeasureText(graphics, range.Word, this.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
					int y = start.Y + this.Font.Height - 1;
					if (y > this.ClientSize.Height)
						continue;

					if (style == UnderlineStyle.SingleLine || pen.DashStyle != DashStyle.Solid)
						graphics.DrawLine(pen, start.X, y, start.X + width, y);
					else
					{
						List<Point> wave = new List<Point>();
						for (int x = 0; x <= width; x += 2)
							wave.Add(new Point(start.X + x, y - (x / 2) % 2));
						if (wave.Count > 1)
							graphics.DrawLines(pen, wave.ToArray());
					}
				}
			}
		}

		/// <summary>
		/// Fills the menu for the place clicked: an unknown word there gives its suggestions and the
		/// ignore and add choices.
		/// </summary>
		private void ContextMenu_Popup(object sender, EventArgs e)
		{
			Menu.MenuItemCollection items = this.ContextMenu.MenuItems;
			items.Clear();

			WordRange? clicked = null;
			int index = this.GetCharIndexFromPosition(menuPoint);
			foreach (WordRange range in unknownWords)
			{
				if (index >= range.Start && index < range.Start + range.Word.Length)
					clicked = range;
			}

			if (clicked.HasValue)
			{
				WordRange word = clicked.Value;
				if (spellChecker.ShowSuggestionsContextMenu)
				{
					foreach (string suggestion in spellChecker.Suggest(word.Word))
					{
						string replacement = suggestion;
						items.Add(replacement, delegate { this.Select(word.Start, word.Word.Length); this.SelectedText = replacement; });
					}
				}
				items.Add(spellChecker.IgnoreAllMenuText, delegate { spellChecker.IgnoreAll(word.Word); });
				if (spellChecker.ShowAddMenuOption)
					items.Add(spellChecker.AddMenuText, delegate { spellChecker.AddToUserDictionary(word.Word); });
			}

			if (this.ShowCutCopyPasteContextMenu)
			{
				if (items.Count > 0)
					items.Add("-");
				items.Add("Cut", delegate { this.Cut(); });
				items.Add("Copy", delegate { this.Copy(); });
				items.Add("Paste", delegate { this.Paste(); });
			}
		}
	}
}
