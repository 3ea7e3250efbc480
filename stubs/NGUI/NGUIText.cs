// Stand-in for NGUI's NGUIText: removing NGUI's inline markup from a text.
using System.Text.RegularExpressions;

public static class NGUIText
{
	// [rrggbb], [-], [b] [i] [u] [s] [sub] [sup] [url=...] and their closing tags.
	static readonly Regex Symbol = new Regex(@"\[(?:-|/?[bius]|/?sub|/?sup|url=[^\]]*|/url|[0-9a-fA-F]{6})\]");

	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		return Symbol.Replace(text, "");
	}
}
