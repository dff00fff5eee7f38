/*
 * Stand-in for the ActiveReports report engine: its style sheet library. A rule is a CSS
 * declaration list with a name and an optional parent rule it inherits from. A text control's
 * style is the rule named by its ClassName ("Normal" when empty), with its ancestors applied
 * first, and then the control's own Style. The properties read are font-family, font-size,
 * font-weight, font-style, text-decoration, color, background-color, text-align and
 * vertical-align; "inherit" keeps the parent's value, and anything else is ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DDCssLib
{
	public class StyleSheetRule
	{
		internal readonly string Css;
		internal readonly string Name;
		internal readonly string Parent;

		public StyleSheetRule(string css, string name) : this(css, name, null)
		{
		}

		public StyleSheetRule(string css, string name, string parent)
		{
			Css = css ?? string.Empty;
			Name = name;
			Parent = parent;
		}
	}

	public class StyleSheet
	{
		private const string NORMAL = "Normal";
		private readonly List<StyleSheetRule> rules = new List<StyleSheetRule>();

		/// <summary>
		/// Adds the rule, replacing a rule of the same name.
		/// </summary>
		public void Add(StyleSheetRule rule)
		{
			rules.RemoveAll(r => r.Name == rule.Name);
			rules.Add(rule);
		}

		internal IList<StyleSheetRule> Rules
		{
			get { return rules; }
		}

		internal void Clear()
		{
			rules.Clear();
		}

		/// <summary>
		/// The style of a control with the given ClassName and Style.
		/// </summary>
		internal TextStyle Resolve(string className, string css)
		{
			TextStyle style = new TextStyle();
			ApplyRule(style, string.IsNullOrEmpty(className) ? NORMAL : className, 0);
			style.Apply(css);
			return style;
		}

		private void ApplyRule(TextStyle style, string name, int depth)
		{
			StyleSheetRule rule = rules.Find(r => r.Name == name);
			if (rule == null || depth > 10) return;
			if (!string.IsNullOrEmpty(rule.Parent)) ApplyRule(style, rule.Parent, depth + 1);
			style.Apply(rule.Css);
		}
	}

	/// <summary>
	/// Font, colours and alignment of a text control.
	/// </summary>
	internal class TextStyle
	{
		internal string Family = "Arial";
		internal float Size = 10F;
		internal bool Bold;
		internal bool Italic;
		internal bool Underline;
		internal Color Color = Color.Black;
		internal Color BackColor = Color.Empty;
		internal StringAlignment Align = StringAlignment.Near;
		internal StringAlignment VerticalAlign = StringAlignment.Near;

		internal FontStyle FontStyle
		{
			get
			{
				return (Bold ? FontStyle.Bold : FontStyle.Regular) | (Italic ? FontStyle.Italic : FontStyle.Regular)
					| (Underline ? FontStyle.Underline : FontStyle.Regular);
			}
		}

		internal string Key
		{
			get { return Family + "|" + Size + "|" + (int)FontStyle; }
		}

		internal void Apply(string css)
		{
			if (string.IsNullOrEmpty(css)) return;
			foreach (string declaration in css.Split(';'))
			{
				int colon = declaration.IndexOf(':');
				if (colon < 0) continue;
				string property = declaration.Substring(0, colon).Trim().ToLowerInvariant();
				string value = declaration.Substring(colon + 1).Trim().Trim('"', '\'');
				if (value.Length == 0 || value.Equals("inherit", StringComparison.OrdinalIgnoreCase)) continue;
				string lower = value.ToLowerInvariant();
				try
				{
					switch (property)
					{
						case "font-family": Family = value.Split(',')[0].Trim().Trim('"', '\''); break;
						case "font-size": Size = ParseSize(lower); break;
						case "font-weight": Bold = lower == "bold" || lower == "bolder" || (char.IsDigit(lower[0]) && int.Parse(lower) >= 600); break;
						case "font-style": Italic = lower == "italic" || lower == "oblique"; break;
						case "text-decoration": Underline = lower.Contains("underline"); break;
						case "color": Color = ColorTranslator.FromHtml(value); break;
						case "background-color": BackColor = lower == "transparent" ? Color.Empty : ColorTranslator.FromHtml(value); break;
						case "text-align": Align = lower == "right" ? StringAlignment.Far : lower == "center" ? StringAlignment.Center : StringAlignment.Near; break;
						case "vertical-align": VerticalAlign = lower == "bottom" ? StringAlignment.Far : lower == "middle" ? StringAlignment.Center : StringAlignment.Near; break;
					}
				}
				catch (Exception)
				{
					// A value this reader does not understand leaves the property as it was.
				}
			}
		}

		private static float ParseSize(string value)
		{
			float factor = 1F;
			if (value.EndsWith("pt")) value = value.Substring(0, value.Length - 2);
			else if (value.EndsWith("px")) { value = value.Substring(0, value.Length - 2); factor = 0.75F; }
			else if (value.EndsWith("in")) { value = value.Substring(0, value.Length - 2); factor = 72F; }
			return float.Parse(value, CultureInfo.InvariantCulture) * factor;
		}
	}
}
