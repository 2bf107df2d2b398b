using Shared.Core.Infrastructure.Configuration;

namespace Shared.Core.Infrastructure.URLs
{
    /// <summary>
    /// Addresses the app links to, from the custom configuration.
    /// </summary>
    public interface IUrls
    {
        string FeedbackReportUrl { get; }

        string ContactInfoUrl { get; }

        string ContributingUrl { get; }

        string GetGitHubEditUrl(string path);
    }

    /// <summary>
    /// Reads the addresses of the current market's configuration.
    /// </summary>
    public class Urls : IUrls
    {
        private readonly IConfigurationManager configurationManager;

        public Urls(IConfigurationManager configurationManager)
        {
            this.configurationManager = configurationManager;
        }

        public string FeedbackReportUrl => this.configurationManager.Custom.GetString("FeedbackReportUrl");

        public string ContactInfoUrl => this.configurationManager.Custom.GetString("ContactInfoUrl");

        public string ContributingUrl => this.configurationManager.Custom.GetString("ContributingUrl");

        /// <summary>
        /// The page that edits the given file of the content repository, or null without a path.
        /// </summary>
        public string GetGitHubEditUrl(string path)
        {
            return path.IsNullOrEmpty() ? null : this.configurationManager.Custom.GetString("GitHubRepository") + "/edit/main/" + path.TrimStart('/');
        }
    }
}
