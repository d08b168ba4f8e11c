// Stand-in for MarkupConverter's HtmlToRtfConverter (WPF-based, not served): turns the simple
// HTML of the privacy texts (paragraphs, line breaks, bold, entities) into RTF, writing
// non-ASCII text as \u escapes, so RichTextBox.LoadFile reads it.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace MarkupConverter
{
    public static class HtmlToRtfConverter
    {
        public static string ConvertHtmlToRtf(string htmlText)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Malgun Gothic;}}\f0\fs18 ");
            foreach (Match m in Regex.Matches(htmlText ?? "", @"<(/?)(\w+)[^>]*>|[^<]+|<"))
            {
                string tag = m.Groups[2].Value.ToLowerInvariant();
                if (tag == "") Escape(rtf, WebUtility.HtmlDecode(m.Value));
                else if (tag == "br") rtf.Append(@"\line ");
                else if (tag == "p" && m.Groups[1].Value == "/") rtf.Append(@"\par ");
                else if (tag == "strong" || tag == "b") rtf.Append(m.Groups[1].Value == "/" ? @"\b0 " : @"\b ");
            }
            return rtf.Append('}').ToString();
        }

        private static void Escape(StringBuilder rtf, string text)
        {
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c == '\u00a0') rtf.Append(' ');
                else if (c > 127) rtf.Append(@"\u").Append((short)c).Append('?');
                else rtf.Append(c);
            }
        }
    }
}
