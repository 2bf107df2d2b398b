using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Core.Infrastructure.Extensions
{
    /// <summary>
    /// Text helpers for building and matching card texts.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Joins the parts that are not null or empty with this separator.
        /// </summary>
        public static string Concat(this string separator, params string[] parts)
        {
            return separator.Concat((IEnumerable<string>)parts);
        }

        public static string Concat(this string separator, IEnumerable<string> parts)
        {
            return string.Join(separator, (parts ?? Enumerable.Empty<string>()).Where(p => !string.IsNullOrEmpty(p)));
        }

        /// <summary>
        /// True when every word occurs in the text.
        /// </summary>
        public static bool ContainsAll(this string text, IEnumerable<string> words, StringComparison comparison)
        {
            return words.All(word => text.IndexOf(word, comparison) >= 0);
        }

        /// <summary>
        /// A duration as hours and minutes, for example "1 h 30 min" or "45 min".
        /// </summary>
        public static string ToDisplayText(this TimeSpan duration)
        {
            var hours = (int)duration.TotalHours;
            var hoursText = hours > 0 ? hours + " h" : null;
            var minutesText = duration.Minutes > 0 || hours == 0 ? duration.Minutes + " min" : null;
            return " ".Concat(hoursText, minutesText);
        }
    }
}
