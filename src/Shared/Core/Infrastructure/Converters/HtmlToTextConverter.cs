using System.Net;
using System.Text.RegularExpressions;

namespace Shared.Core.Infrastructure.Converters
{
    /// <summary>
    /// Turns an HTML fragment into plain text: tags dropped, entities decoded, white space folded.
    /// </summary>
    public static class HtmlToTextConverter
    {
        public static string ToPlainText(string html)
        {
            if (html == null)
            {
                return null;
            }

            var text = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " "));
            return Regex.Replace(text, @"\s+", " ").Trim();
        }
    }
}
