/*
 * A dialog that asks for search text and, when the user's setting allows it, spell-checks that
 * text while it is typed. InitializeComponent sets up RapidSpell with no text component; the
 * constructor then calls Initialize, which sets the title and attaches the search box only when
 * spell checking is on. OK and Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace LE
{
	public class FindTextForm : System.Windows.Forms.Form
	{
		#region Private UI controls...
		private System.Windows.Forms.Label searchLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private Keyoti.RapidSpell.AYTTextBox searchTextBox;
		private System.Windows.Forms.PictureBox headerPictureBox;
        private System.ComponentModel.IContainer components;
        #endregion
		
        public FindTextForm()
		{
            InitializeComponent();
			this.Initialize();
		}

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code...
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FindTextForm));
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.searchLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.searchTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.SuspendLayout();
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 0;
			this.headerPictureBox.TabStop = false;
			// 
			// searchLabel
			// 
			this.searchLabel.AutoSize = true;
			this.searchLabel.BackColor = System.Drawing.Color.Transparent;
			this.searchLabel.Location = new System.Drawing.Point(65, 16);
			this.searchLabel.Name = "searchLabel";
			this.searchLabel.Size = new System.Drawing.Size(104, 17);
			this.searchLabel.TabIndex = 108;
			this.searchLabel.Text = "Search for Text...";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(202, 82);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(121, 82);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 70);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(300, 4);
			this.div1Box.TabIndex = 109;
			this.div1Box.TabStop = false;
			// 
			// rapidSpell
			// 
			this.rapidSpell.AddMenuText = "Add";
			this.rapidSpell.AllowMixedCase = false;
			this.rapidSpell.CheckAsYouType = true;
			this.rapidSpell.CheckCompoundWords = false;
			this.rapidSpell.ConsiderationRange = 80;
			this.rapidSpell.DictFilePath = null;
			this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.IgnoreAllMenuText = "Ignore All";
			this.rapidSpell.IgnoreCapitalizedWords = false;
			this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
			this.rapidSpell.IgnoreWordsWithDigits = true;
			this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
			this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.LookIntoHyphenatedText = true;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Wavy;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// searchTextBox
			// 
			this.searchTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.searchTextBox.Location = new System.Drawing.Point(65, 35);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.ShowCutCopyPasteContextMenu = false;
			this.searchTextBox.Size = new System.Drawing.Size(207, 21);
			this.searchTextBox.TabIndex = 0;
			this.searchTextBox.Text = "";
			// 
			// FindTextForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 115);
			this.ControlBox = false;
			this.Controls.Add(this.searchTextBox);
			this.Controls.Add(this.searchLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindTextForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FindTextForm";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs after InitializeComponent, so the title and spell-check settings made here replace
		/// the designer values. When spell checking is off, TextComponents is set to null and no
		/// box is checked.
		/// </summary>
		private void Initialize()
		{
            // Set default title text...
            this.Text = "Find Text...";

            if(Setting.User.UseSpellChecking)
            {
                // Does a user dictionary exist? If not, RapidSpell will use its own...
                if(Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
                    this.rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();

                // The search text box has the only word-box to check...
                rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[1]{this.searchTextBox};
            }
            else
                rapidSpell.TextComponents = null;
		}
	}
}
