/*
 * Stand-in for Keyoti RapidSpell's RapidSpellAsYouType: checks the spelling of the text boxes it is
 * given while the user types. Each AYTTextBox underlines the words its checker does not know, in
 * UnderlineColor and UnderlineStyle, and a right click on such a word offers the suggestions, "Ignore
 * All" and "Add" (to the user dictionary file, one word a line). The settings the designers make
 * that change what a word is (digits, addresses, capitals) are honoured; the rest are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace Keyoti.RapidSpell
{
	/// <summary>
	/// A text box that RapidSpellAsYouType can check.
	/// </summary>
	public interface IAYTTextBox
	{
	}

	public class RapidSpellAsYouType : Component
	{
		private RapidSpellChecker rapidSpellChecker = new RapidSpellChecker();
		private IAYTTextBox[] textComponents = new IAYTTextBox[0];
		private string userDictionaryFile;

		public RapidSpellAsYouType(IContainer container)
		{
			container.Add(this);
		}

		public string AddMenuText { get; set; } = "Add";
		public string IgnoreAllMenuText { get; set; } = "Ignore All";
		public bool AllowMixedCase { get; set; }
		public bool CheckAsYouType { get; set; } = true;
		public bool CheckCompoundWords { get; set; }
		public bool IgnoreCapitalizedWords { get; set; }
		public bool IgnoreURLsAndEmailAddresses { get; set; }
		public bool IgnoreWordsWithDigits { get; set; }
		public bool IncludeUserDictionaryInSuggestions { get; set; }
		public bool LookIntoHyphenatedText { get; set; }
		public bool SeparateHyphenWords { get; set; }
		public bool ShowAddMenuOption { get; set; } = true;
		public bool ShowSuggestionsContextMenu { get; set; } = true;
		public bool SuggestSplitWords { get; set; }
		public bool V2Parser { get; set; }
		public int ConsiderationRange { get; set; }
		public string DictFilePath { get; set; }
		public LanguageType GUILanguage { get; set; }
		public LanguageType LanguageParser { get; set; }
		public SuggestionsMethodType SuggestionsMethod { get; set; }
		public Color UnderlineColor { get; set; } = Color.Red;
		public UnderlineStyle UnderlineStyle { get; set; }

		/// <summary>
		/// The checker that looks the words up.
		/// </summary>
		public RapidSpellChecker RapidSpellChecker
		{
			get { return rapidSpellChecker; }
			set { rapidSpellChecker = value; }
		}

		/// <summary>
		/// The user's own dictionary file, one word a line; its words count as known, and "Add" appends
		/// to it (and so creates a file that does not exist yet).
		/// </summary>
		public string UserDictionaryFile
		{
			get { return userDictionaryFile; }
			set
			{
				userDictionaryFile = value;
				if (value != null)
					rapidSpellChecker.userDictionary = File.Exists(value) ? new HashSet<string>(File.ReadAllLines(value)) : new HashSet<string>();
			}
		}

		/// <summary>
		/// One box to check (null for none); same as TextComponents with one element.
		/// </summary>
		public IAYTTextBox TextComponent
		{
			get { return textComponents.Length > 0 ? textComponents[0] : null; }
			set { TextComponents = value == null ? null : new IAYTTextBox[] { value }; }
		}

		/// <summary>
		/// The boxes to check; null stops checking them all.
		/// </summary>
		public IAYTTextBox[] TextComponents
		{
			get { return textComponents; }
			set
			{
				foreach (IAYTTextBox box in textComponents)
					((AYTTextBox)box).SetSpellChecker(null);
				textComponents = value ?? new IAYTTextBox[0];
				foreach (IAYTTextBox box in textComponents)
					((AYTTextBox)box).SetSpellChecker(this);
			}
		}

		/// <summary>
		/// The unknown words of a text, with their places.
		/// </summary>
		internal List<WordRange> FindUnknownWords(string text)
		{
			List<WordRange> unknown = new List<WordRange>();
			if (!CheckAsYouType)
				return unknown;
			foreach (WordRange range in WordScanner.Scan(text, IgnoreWordsWithDigits, IgnoreURLsAndEmailAddresses, IgnoreCapitalizedWords))
			{
				if (!rapidSpellChecker.IsKnown(range.Word))
					unknown.Add(range);
			}
			return unknown;
		}

		internal string[] Suggest(string word)
		{
			return rapidSpellChecker.Suggest(word);
		}

		internal void IgnoreAll(string word)
		{
			rapidSpellChecker.Ignore(word);
			RecheckAll();
		}

		/// <summary>
		/// Adds the word to the user dictionary, and to its file when one is set.
		/// </summary>
		internal void AddToUserDictionary(string word)
		{
			if (rapidSpellChecker.userDictionary == null)
				rapidSpellChecker.userDictionary = new HashSet<string>();
			rapidSpellChecker.userDictionary.Add(word);
			if (userDictionaryFile != null)
				File.AppendAllText(userDictionaryFile, word + Environment.NewLine);
			RecheckAll();
		}

		private void RecheckAll()
		{
			foreach (IAYTTextBox box in textComponents)
				((AYTTextBox)box).Recheck();
		}
	}
}
