// Stand-in for Mono.Android's Android.Text: Html.FromHtml for the tags the app's strings use (p, h1, div, br, a,
// font), with Android's paragraph breaks, and the spannable text and spans that the app's HtmlConverter reads.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Text.Style;
using Java.Lang;

namespace Android.Text
{
	public enum SpanTypes
	{
		ExclusiveExclusive = 33
	}

	public interface ISpanned : ICharSequence
	{
		Object[] GetSpans(int start, int end, Class type);

		int GetSpanStart(Object tag);

		int GetSpanEnd(Object tag);
	}

	public interface ISpannable : ISpanned
	{
		void SetSpan(Object what, int start, int end, SpanTypes flags);

		void RemoveSpan(Object what);
	}

	public class SpannableString : Object, ISpannable
	{
		private readonly string text;
		private readonly List<(Object Span, int Start, int End)> spans = new List<(Object, int, int)>();

		public SpannableString(string text)
		{
			this.text = text;
		}

		public SpannableString(ICharSequence source) : this(source.ToString())
		{
			if (source is SpannableString spannable) {
				spans.AddRange(spannable.spans);
			}
		}

		public char CharAt(int index) => text[index];

		public int Length() => text.Length;

		public ICharSequence SubSequenceFormatted(int start, int end)
		{
			var sub = new SpannableString(text.Substring(start, end - start));
			foreach (var span in spans.Where(span => span.Start < end && span.End > start)) {
				sub.SetSpan(span.Span, System.Math.Max(span.Start, start) - start, System.Math.Min(span.End, end) - start, 0);
			}
			return sub;
		}

		public Object[] GetSpans(int start, int end, Class type)
		{
			return spans.Where(span => span.Start <= end && span.End >= start && type.Type.IsInstanceOfType(span.Span))
				.Select(span => span.Span).ToArray();
		}

		public int GetSpanStart(Object tag) => spans.Where(span => span.Span == tag).Select(span => span.Start).DefaultIfEmpty(-1).First();

		public int GetSpanEnd(Object tag) => spans.Where(span => span.Span == tag).Select(span => span.End).DefaultIfEmpty(-1).First();

		public void SetSpan(Object what, int start, int end, SpanTypes flags)
		{
			RemoveSpan(what);
			spans.Add((what, start, end));
		}

		public void RemoveSpan(Object what)
		{
			spans.RemoveAll(span => span.Span == what);
		}

		public override string ToString() => text;
	}

	public class SpannableFactory : Object
	{
		public static SpannableFactory Instance { get; } = new SpannableFactory();

		public ISpannable NewSpannable(ICharSequence source) => new SpannableString(source);
	}

	public class TextPaint : Object
	{
		public bool UnderlineText { get; set; }
	}

	public static class Html
	{
		private const float HeadingSize = 1.5f;

		/// <summary>
		/// Any other tag adds no span, so text inside b or i stays plain, while Android's Html
		/// makes it bold or italic.
		/// </summary>
		public static ISpanned FromHtml(string source)
		{
			var text = new StringBuilder();
			var open = new List<(string Tag, int Start, Object Span)>();
			var spans = new List<(Object Span, int Start, int End)>();
			foreach (Match match in Regex.Matches(source, @"<(/?)(\w+)([^>]*)>|[^<]+")) {
				string tag = match.Groups[2].Value.ToLowerInvariant();
				bool block = tag == "p" || tag == "h1" || tag == "div";
				if (!match.Groups[2].Success) {
					AppendCollapsed(text, WebUtility.HtmlDecode(match.Value));
				} else if (tag == "br") {
					text.Append('\n');
				} else if (match.Groups[1].Value == "/") {
					int index = open.FindLastIndex(element => element.Tag == tag);
					if (index >= 0) {
						if (open[index].Span != null) {
							spans.Add((open[index].Span, open[index].Start, text.Length));
						}
						open.RemoveAt(index);
					}
					if (block) {
						ParagraphBreak(text);
					}
				} else {
					if (block) {
						ParagraphBreak(text);
					}
					open.Add((tag, text.Length, CreateSpan(tag, match.Groups[3].Value)));
				}
			}
			var result = new SpannableString(text.ToString());
			foreach (var span in spans) {
				result.SetSpan(span.Span, span.Start, span.End, SpanTypes.ExclusiveExclusive);
			}
			return result;
		}

		private static Object CreateSpan(string tag, string attributes)
		{
			switch (tag) {
			case "a":
				return new URLSpan(AttributeValue(attributes, "href"));
			case "h1":
				return new RelativeSizeSpan(HeadingSize);
			case "font":
				// Only a hexadecimal color such as #FF0000 is read, and a name such as red makes
				// Convert.ToUInt32 throw; Android's Html also accepts color names.
				return new ForegroundColorSpan(unchecked((int)(0xFF000000 | System.Convert.ToUInt32(AttributeValue(attributes, "color").TrimStart('#'), 16))));
			default:
				return null;
			}
		}

		private static string AttributeValue(string attributes, string name)
		{
			return Regex.Match(attributes, name + "\\s*=\\s*\"([^\"]*)\"").Groups[1].Value;
		}

		/// <summary>Whitespace collapses to one space, and none follows a line break.</summary>
		private static void AppendCollapsed(StringBuilder text, string characters)
		{
			foreach (char c in characters) {
				if (!char.IsWhiteSpace(c)) {
					text.Append(c);
				} else if (text.Length > 0 && text[text.Length - 1] != ' ' && text[text.Length - 1] != '\n') {
					text.Append(' ');
				}
			}
		}

		/// <summary>A block ends the text with an empty line, unless it already does or is empty.</summary>
		private static void ParagraphBreak(StringBuilder text)
		{
			int length = text.Length;
			if (length >= 1 && text[length - 1] == '\n') {
				if (length < 2 || text[length - 2] != '\n') {
					text.Append('\n');
				}
			} else if (length != 0) {
				text.Append("\n\n");
			}
		}
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod
	{
	}

	public class LinkMovementMethod : Object, IMovementMethod
	{
		public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
	}
}

namespace Android.Text.Style
{
	public class URLSpan : Object
	{
		public URLSpan(string url)
		{
			URL = url;
		}

		public string URL { get; }

		/// <summary>
		/// Only the underline is set, while Android's URLSpan also sets the text color to the
		/// paint's link color.
		/// </summary>
		public virtual void UpdateDrawState(TextPaint drawState)
		{
			drawState.UnderlineText = true;
		}
	}

	public class RelativeSizeSpan : Object
	{
		public RelativeSizeSpan(float proportion)
		{
			SizeChange = proportion;
		}

		public float SizeChange { get; }
	}

	public class ForegroundColorSpan : Object
	{
		public ForegroundColorSpan(int color)
		{
			ForegroundColor = color;
		}

		public int ForegroundColor { get; }
	}

	public class TextAppearanceSpan : Object
	{
		/// <summary>
		/// The context and style are ignored and the span carries no attributes, while Android's
		/// span takes text size, color and typeface from the style.
		/// </summary>
		public TextAppearanceSpan(Context context, int appearance)
		{
		}
	}
}
