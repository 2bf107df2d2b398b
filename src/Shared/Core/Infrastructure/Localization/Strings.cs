using System.Globalization;
using System.Resources;

namespace Shared.Core.Infrastructure.Localization
{
    /// <summary>
    /// Localized text by key.
    /// </summary>
    public interface IStrings
    {
        string GetString(string key);
    }

    /// <summary>
    /// Text from the core's string resources for the current UI culture; a missing key reads as
    /// the key itself.
    /// </summary>
    public class Strings : IStrings
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager("Shared.Core.Resources.Strings", typeof(Strings).Assembly);

        public string GetString(string key)
        {
            return ResourceManager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}
