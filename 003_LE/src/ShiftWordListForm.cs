/*
 * Edits one of the two word lists that shape titles, chosen by WordType: the leading articles that
 * are moved to the end of a title ("The Rose" becomes "Rose, The"), or the words left in lower
 * case when titles are capitalised. Both are kept in the settings as one text with the words
 * separated by semicolons. The form loads the list of its Type, lets the user add and remove words,
 * and on OK hands the edited list back through ListOfWords in the same form; the caller stores it.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class ShiftWordListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The word list being edited.
		/// </summary>
		public enum WordType
		{
			ShiftWords,
			ExcludeFromCapitalsWords
		}

		/// <summary>
		/// Open splits on this character and ListOfWords joins with it. AddWord strips it from
		/// typed words, so one word cannot turn into two when the list is stored and read again.
		/// </summary>
		private const char WORD_SEPARATOR = ';';

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.TextBox wordTextBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ListBox wordListBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		private WordType typeOfWords;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The list being edited; setting it loads that list from the settings.
		/// </summary>
		public WordType Type
		{
			get { return this.typeOfWords; }
			set
			{
				this.typeOfWords = value;
				// Open runs on every assignment, including the one in the constructor after
				// InitializeComponent has created the labels. Setting Type again reloads the list
				// from the settings and drops any unsaved edits.
				Open();
			}
		}

		/// <summary>
		/// The words as one text, separated by semicolons.
		/// </summary>
		public string ListOfWords
		{
			get
			{
				// The list box is Sorted, so the joined text is in alphabetical order rather than
				// the order words were added. For example, "the", "a" and "an" give "a;an;the",
				// and an empty list gives an empty string.
				string[] words = new string[this.wordListBox.Items.Count];
				this.wordListBox.Items.CopyTo(words, 0);
				return string.Join(WORD_SEPARATOR.ToString(), words);
			}
		}
		#endregion

		#region Constructors
		public ShiftWordListForm(WordType type)
		{
			InitializeComponent();

			this.Type = type;
		}
		#endregion

		#region Event handling code
		private void addButton_Click(object sender, System.EventArgs e)
		{
			AddWord();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			RemoveWord();
		}

		private void wordListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				RemoveWord();
		}

		private void wordTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				AddWord();
				// Stops the Enter key from being passed on to the text box once the word has been
				// handled.
				e.SuppressKeyPress = true;
			}
		}

		private void wordListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Remove is only enabled while a row is selected.
			this.removeButton.Enabled = (this.wordListBox.SelectedIndex != -1);
		}
		#endregion

		#region Private methods
		private void Open()
		{
			string words;

			if (this.typeOfWords == WordType.ShiftWords)
			{
				this.Text = "Title Articles";
				this.headerLabel.Text = "Words moved from the start to the end of a title:";
				words = Setting.Global.TitleShiftWords;
			}
			else
			{
				this.Text = "Capitalization Exceptions";
				this.headerLabel.Text = "Words that are not capitalized in a title:";
				words = Setting.Global.ExcludedCapitalizedWords;
			}

			this.wordListBox.Items.Clear();
			// Split gives empty pieces for doubled or trailing separators. For example, "a;;the;"
			// gives "a", "", "the", "". The blank pieces are skipped and each kept word is
			// trimmed.
			foreach (string word in words.Split(WORD_SEPARATOR))
			{
				if (word.Trim() != string.Empty)
					this.wordListBox.Items.Add(word.Trim());
			}
			// After Clear nothing is selected, so Remove starts disabled.
			this.removeButton.Enabled = false;
		}

		/// <summary>
		/// A word is added once, whatever its case; spaces and semicolons cannot be part of it.
		/// </summary>
		private void AddWord()
		{
			// Semicolons are removed rather than refused, so typing "a;n" adds "an".
			string word = this.wordTextBox.Text.Trim().Replace(WORD_SEPARATOR.ToString(), string.Empty);

			// A word with an inner space, such as "de la", is refused and the text is left in the
			// box.
			if (word == string.Empty || word.IndexOf(' ') != -1)
				return;

			foreach (string item in this.wordListBox.Items)
			{
				// The comparison ignores case, so "The" is refused when "the" is already listed.
				// The typed text stays in the box.
				if (string.Compare(item, word, true) == 0)
					return;
			}

			this.wordListBox.Items.Add(word);
			// The box is cleared only after a word has been added.
			this.wordTextBox.Text = string.Empty;
			this.wordTextBox.Focus();
		}

		private void RemoveWord()
		{
			if (this.wordListBox.SelectedIndex == -1)
				return;

			this.wordListBox.Items.RemoveAt(this.wordListBox.SelectedIndex);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.wordTextBox = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.wordListBox = new System.Windows.Forms.ListBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(300, 17);
			this.headerLabel.TabIndex = 10;
			// 
			// wordTextBox
			// 
			this.wordTextBox.Location = new System.Drawing.Point(16, 36);
			this.wordTextBox.Name = "wordTextBox";
			this.wordTextBox.Size = new System.Drawing.Size(200, 21);
			this.wordTextBox.TabIndex = 0;
			this.wordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.wordTextBox_KeyDown);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(226, 35);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// wordListBox
			// 
			this.wordListBox.Location = new System.Drawing.Point(16, 66);
			this.wordListBox.Name = "wordListBox";
			this.wordListBox.Size = new System.Drawing.Size(200, 160);
			this.wordListBox.Sorted = true;
			this.wordListBox.TabIndex = 2;
			this.wordListBox.SelectedIndexChanged += new System.EventHandler(this.wordListBox_SelectedIndexChanged);
			this.wordListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.wordListBox_KeyUp);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(226, 66);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 240);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(330, 4);
			this.div1Box.TabIndex = 11;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(140, 252);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(221, 252);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			// 
			// ShiftWordListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(312, 287);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.wordListBox);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.wordTextBox);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShiftWordListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
