using Shared.Core.Infrastructure.Configuration.Manifest;
using Shared.Core.Infrastructure.Exceptions;
using Shared.Core.Infrastructure.Logging;
using System;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Represents an item in a binary configuration file.
    /// </summary>
    public class BinaryConfigurationFileItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryConfigurationFileItem"/> class.
        /// </summary>
        public BinaryConfigurationFileItem()
        {
            // These defaults apply only when an initializer does not set the fields. The prebuilt
            // trees set StringValue explicitly, often to null.
            this.Key = string.Empty;
            this.StringValue = string.Empty;
        }


        /// <summary>
        /// Gets or sets the type of the configuration item.
        /// </summary>
        public ItemType Type { get; set; }

        /// <summary>
        /// Gets or sets a value representing the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the item has a key.
        /// </summary>
        public bool HasKey { get; set; }


        /// <summary>
        /// Gets or sets a value representing the value of a string configuration item.
        /// </summary>
        public string StringValue { get; set; }

        /// <summary>
        /// Gets or sets a value representing the value of a Int32 configuration item.
        /// </summary>
        public int Int32Value { get; set; }

        /// <summary>
        /// Gets or sets a value representing the value of a boolean configuration item.
        /// </summary>
        public bool BoolValue { get; set; }


        /// <summary>
        /// Gets a value indicating whether this binary configuration file contains child items.
        /// </summary>
        public bool IsCollection => this.Type == ItemType.Dictionary || this.Type == ItemType.List;

        /// <summary>
        /// Gets or sets the child items - if any.
        /// </summary>
        public BinaryConfigurationFileItem[] ChildItems { get; set; }


        /// <summary>
        /// Creates a configuration item based on the filled state.
        /// </summary>
        /// <param name="fileItem">The binary representation of a configuration item.</param>
        /// <returns>The newly created configuration item.</returns>
        public static object CreateConfigurationItem(BinaryConfigurationFileItem fileItem)
        {
            // This stays null if the type is not recognised, so the method can return null instead
            // of throwing.
            object configurationItem = null;

            // A null item is treated as a corrupt configuration and throws, rather than producing
            // an empty entry.
            if (fileItem == null)
            {
                throw new PlatformException(PlatformExceptionCode.InvalidConfigurationFile);
            }

            // Only the field that matches Type is read. For example, a Bool node's StringValue and
            // Int32Value are ignored.
            switch (fileItem.Type)
            {
                case ItemType.Bool:
                    configurationItem = new BooleanConfigurationItem(fileItem.BoolValue);
                    break;
                // Dictionary and List nodes are converted recursively through their own ParseItem
                // methods, so a deep tree is converted in a single call at its root.
                case ItemType.Dictionary:
                    configurationItem = DictionaryConfigurationItem.ParseItem(fileItem);
                    break;
                case ItemType.Int32:
                    configurationItem = new Int32ConfigurationItem(fileItem.Int32Value);
                    break;
                case ItemType.List:
                    configurationItem = ListConfigurationItem.ParseItem(fileItem);
                    break;
                case ItemType.String:
                    configurationItem = new StringConfigurationItem(fileItem.StringValue);
                    break;
                default:
                    // An unknown type is only logged. The null result is passed on to the caller,
                    // and loading continues.
                    Logger.Instance.LogMessage("Configuration", LoggingLevel.Error, "Configuration error: Unknown configuration item: " + fileItem.Type.ToString());
                    break;
            }

            return configurationItem;
        }
    }
}
