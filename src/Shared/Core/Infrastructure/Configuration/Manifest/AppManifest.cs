namespace Shared.Core.Infrastructure.Configuration.Manifest
{
    /// <summary>
    /// The manifest section of the configuration: data sources by name and networking settings.
    /// </summary>
    public class AppManifest
    {
        private readonly DictionaryConfigurationItem manifest;

        public AppManifest(DictionaryConfigurationItem manifest)
        {
            this.manifest = manifest;
        }

        /// <summary>
        /// The URL template of the named data source, or null when the market has none.
        /// </summary>
        public string GetDataSourceUrlTemplate(string name)
        {
            return this.manifest?.GetDictionary("DataSources")?.GetDictionary(name)?.GetString("URLTemplate");
        }

        /// <summary>
        /// The networking timeout in seconds.
        /// </summary>
        public int NetworkingTimeout => this.manifest?.GetDictionary("Networking")?.GetInt32("Timeout") ?? 0;
    }
}
