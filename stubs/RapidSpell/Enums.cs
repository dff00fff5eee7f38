/*
 * Stand-in for Keyoti RapidSpell: the enumerations the form designers set, with every value name
 * they use. Only the underline style changes what the stand-in does; the language and suggestion
 * method are kept as settings (the dictionary is en_US, suggestions come from Hunspell).
 */
namespace Keyoti.RapidSpell
{
	public enum LanguageType
	{
		English,
		ENGLISH,
		English_All
	}

	public enum SuggestionsMethodType
	{
		HashingSuggestions,
		HashingSuggestions1,
		Hybrid,
		HybridSuggestions,
		HybridPhoneticLevenshteinExpansion,
		PhoneticSuggestions,
		PhoneticsSuggest,
		PhoneticsFirst,
		QuickSuggestions,
		TransposeCharactersAndLevenshtein,
		DoubleMetaphoneLevenshtein
	}

	/// <summary>
	/// How unknown words are marked: the wave styles draw a wavy line, the dotted and dash styles a
	/// broken line, SingleLine a straight one, None nothing.
	/// </summary>
	public enum UnderlineStyle
	{
		Squiggle,
		SquiggleLine,
		Wavy,
		SmallWave,
		SingleLine,
		Dotted,
		ThickDotted,
		HardDotted,
		Dash,
		None
	}
}
