using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace TheBloodSugarTrick.Droid
{
    /// <summary>
    /// A URL span that draws its link text without an underline.
    /// </summary>
    public class URLSpanNoUnderline : URLSpan
    {
        public URLSpanNoUnderline(string url) : base(url)
        {
        }

        public override void UpdateDrawState(TextPaint drawState)
        {
            base.UpdateDrawState(drawState);
            drawState.UnderlineText = false;
        }
    }

    /// <summary>
    /// Handles converting an HTML string into a CharSequence that can be used with a TextView widget.
    /// </summary>
    public class HtmlConverter
    {
        private HtmlConverter()
        {
        }

        /// <summary>
        /// Converts an HTML string into a CharSequence that can be used with Android's TextView widget. The text is then usable
        /// with the TextView.TextFormatted property. The CharSequence will also have undesired changes made to it, including
        /// trimming trailing whitespace, changing links (to remove underline), and changing relative size settings into
        /// calculated text sizes.
        /// </summary>
        /// <param name="context">The context that can be used to convert text sizes.</param>
        /// <param name="html">The HTML string to convert.</param>
        public static ICharSequence ConvertHtmlToFormattedText(Context context, string html)
        {
            // Gray sections are rewritten before parsing, because FromHtml discards the div
            // markup.
            string sourceWithFontTags = ReplaceGrayDivByFontTags(html);
            // The text is copied into a spannable so that spans can be removed and replaced.
            ISpannable text = Android.Text.SpannableFactory.Instance.NewSpannable(Html.FromHtml(sourceWithFontTags));

            RemoveLinkUnderlines(text);
            ReplaceRelativeSizeByTextAppearanceLarge(context, text);

            return TrimTrailingWhitespace(text);
        }

        /// <summary>
        /// Removes the span used to generate link underlines and replace them with spans that do not include an underline.
        /// It removes all URL spans, so it should only be used when the source string came from a translated string that should not
        /// contain URLs.
        /// </summary>
        /// <param name="text">The spannable text to have its link underlines removed.</param>
        private static void RemoveLinkUnderlines(ISpannable text)
        {
            Java.Lang.Object[] spans = text.GetSpans(0, text.Length(), Java.Lang.Class.FromType(typeof(URLSpan)));
            foreach (URLSpan span in spans)
            {
                int spanStart = text.GetSpanStart(span);
                int spanEnd = text.GetSpanEnd(span);
                text.RemoveSpan(span);
                // The original URL and range are kept, so only the underline changes. Flags 0
                // gives the default span behaviour.
                text.SetSpan(new URLSpanNoUnderline(span.URL), spanStart, spanEnd, 0);
            }
        }

        /// <summary>
        /// Removes the span used to generate relative size spans and replace them with spans calculated using the provided context.
        /// </summary>
        /// <param name="context">The context that can be used to convert text sizes.</param>
        /// <param name="text">The spannable text to have its relative font sizes changed into points.</param>
        private static void ReplaceRelativeSizeByTextAppearanceLarge(Context context, ISpannable text)
        {
            Java.Lang.Object[] spans = text.GetSpans(0, text.Length(), Java.Lang.Class.FromType(typeof(RelativeSizeSpan)));
            foreach (RelativeSizeSpan span in spans)
            {
                int spanStart = text.GetSpanStart(span);
                int spanEnd = text.GetSpanEnd(span);
                text.RemoveSpan(span);
                // Every relative size becomes the large text appearance, whatever its factor.
                text.SetSpan(new TextAppearanceSpan(context, Android.Resource.Style.TextAppearanceLarge),
                             spanStart, spanEnd, 0);
            }
        }

        private static ICharSequence TrimTrailingWhitespace(ICharSequence source)
        {
            // For empty or all-whitespace text the index is -1, so the result has length 0.
            return source.SubSequenceFormatted(0, IndexOfLastNonWhitespaceCharacter(source) + 1);
        }

        private static int IndexOfLastNonWhitespaceCharacter(ICharSequence sequence)
        {
            for (int i = sequence.Length() - 1; i >= 0; i--)
            {
                if (!Java.Lang.Character.IsWhitespace(sequence.CharAt(i)))
                {
                    return i;
                }
            }
            return -1;
        }

        private static string ReplaceGrayDivByFontTags(string html)
        {
            string[] separators = new string[] { "<div id=\"gray\">", "</div>" };
            string[] components = html.Split(separators, System.StringSplitOptions.None); // Java split uses RegEx, which will not work for the < tags.
            // Odd indexes lie between an opening gray div and the next closing div. For "a<div
            // id=\"gray\">b</div>c" the parts are a, b and c, and only b gets font tags. This
            // pairing holds only when each gray div is closed and no other div tags appear.
            for (int i = 1; i < components.Length; i += 2)
            {
                components[i] = AddFontTags(components[i]);
            }
            // Joining with no separator drops the div tags themselves.
            return string.Join(null, components);
        }

        private static string AddFontTags(string html)
        {
            // Only text inside plain p and h1 tags turns gray. Tags with attributes are not
            // matched, and text outside these tags keeps the default color. Each font tag opens
            // right after the block tag and closes just before it, so the tags stay nested.
            string colorTag = "<font color=\"#696969\">";
            string source = html.Replace("<p>", "<p>" + colorTag);
            source = source.Replace("</p>", "</font></p>");
            source = source.Replace("<h1>", "<h1>" + colorTag);
            source = source.Replace("</h1>", "</font></h1>");
            return source;
        }
    }
}
