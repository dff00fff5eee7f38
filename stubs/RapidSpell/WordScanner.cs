/*
 * Stand-in for Keyoti RapidSpell: splits text into the words to check, with their places, leaving
 * out what the settings say to ignore (words with digits, web and e-mail addresses, words in
 * capitals).
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Keyoti.RapidSpell
{
	internal struct WordRange
	{
		internal int Start;
		internal string Word;

		internal WordRange(int start, string word)
		{
			Start = start;
			Word = word;
		}
	}

	internal static class WordScanner
	{
		private static readonly Regex chunkPattern = new Regex(@"\S+");
		private static readonly Regex wordPattern = new Regex(@"[\p{L}\p{M}\d]+(?:['\u2019][\p{L}\p{M}]+)*");
		private static readonly Regex addressPattern = new Regex(@"@|://|^www\.", RegexOptions.IgnoreCase);

		internal static List<WordRange> Scan(string text, bool ignoreWordsWithDigits, bool ignoreAddresses, bool ignoreCapitalized)
		{
			List<WordRange> words = new List<WordRange>();
			foreach (Match chunk in chunkPattern.Matches(text ?? string.Empty))
			{
				if (ignoreAddresses && addressPattern.IsMatch(chunk.Value))
					continue;

				foreach (Match word in wordPattern.Matches(chunk.Value))
				{
					if (ignoreWordsWithDigits && Regex.IsMatch(word.Value, @"\d"))
						continue;
					if (ignoreCapitalized && word.Value.Length > 1 && word.Value == word.Value.ToUpperInvariant())
						continue;
					words.Add(new WordRange(chunk.Index + word.Index, word.Value));
				}
			}
			return words;
		}
	}
}
