/*
 * Stand-in for Keyoti RapidSpell's RapidSpellChecker: looks words up in a Hunspell dictionary
 * through WeCantSpell.Hunspell, by default Debian's hunspell-en-us (/usr/share/hunspell/en_US.dic
 * and .aff), and offers suggestions for unknown words. Words on the ignore list and in the user
 * dictionary count as known. The other settings the form designers make are kept as they are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using WeCantSpell.Hunspell;

namespace Keyoti.RapidSpell
{
	public class RapidSpellChecker : Component
	{
		private const string DEFAULTDICTIONARY = "/usr/share/hunspell/en_US.dic";

		/// <summary>
		/// Dictionaries loaded so far, by file; every checker shares them.
		/// </summary>
		private static readonly Dictionary<string, WordList> dictionaries = new Dictionary<string, WordList>();

		public bool AllowMixedCase { get; set; }
		public bool CheckCompoundWords { get; set; }
		/// <summary>
		/// The Hunspell .dic file (its .aff beside it); null for the en_US dictionary.
		/// </summary>
		public string DictFilePath { get; set; }
		/// <summary>
		/// Words that always count as known, compared without regard to case.
		/// </summary>
		public ArrayList IgnoreList { get; set; }
		public bool IgnoreRtfCodes { get; set; }
		public bool IgnoreURLsAndEmailAddresses { get; set; }
		public bool IgnoreWordsWithDigits { get; set; }
		public bool IgnoreXML { get; set; }
		public LanguageType LanguageParser { get; set; }
		public bool LookIntoHyphenatedText { get; set; }
		public bool ShareDictionary { get; set; }
		public bool SuggestSplitWords { get; set; }
		public bool V2Parser { get; set; }
		public bool WarnDuplicates { get; set; }
		/// <summary>
		/// The user's own words, which count as known; the as-you-type checker fills it from its
		/// user dictionary file.
		/// </summary>
		public ICollection<string> userDictionary { get; set; }

		/// <summary>
		/// True when every word of the text is known; words the settings ignore count as known.
		/// </summary>
		public bool LookUp(string word)
		{
			foreach (WordRange range in WordScanner.Scan(word, IgnoreWordsWithDigits, IgnoreURLsAndEmailAddresses, false))
			{
				if (!IsKnown(range.Word))
					return false;
			}
			return true;
		}

		internal bool IsKnown(string word)
		{
			if (IgnoreList != null && IgnoreList.Cast<object>().Any(w => string.Equals(Convert.ToString(w), word, StringComparison.OrdinalIgnoreCase)))
				return true;
			if (userDictionary != null && userDictionary.Contains(word))
				return true;
			return GetDictionary().Check(word);
		}

		internal string[] Suggest(string word)
		{
			return GetDictionary().Suggest(word).ToArray();
		}

		/// <summary>
		/// Adds a word to the ignore list, so that it counts as known from now on.
		/// </summary>
		internal void Ignore(string word)
		{
			if (IgnoreList == null)
				IgnoreList = new ArrayList();
			IgnoreList.Add(word);
		}

		private WordList GetDictionary()
		{
			string path = DictFilePath ?? DEFAULTDICTIONARY;
			lock (dictionaries)
			{
				WordList wordList;
				if (!dictionaries.TryGetValue(path, out wordList))
				{
					if (!File.Exists(path))
						throw new FileNotFoundException("The spelling dictionary is missing (Debian package hunspell-en-us).", path);
					wordList = WordList.CreateFromFiles(path);
					dictionaries.Add(path, wordList);
				}
				return wordList;
			}
		}
	}
}
