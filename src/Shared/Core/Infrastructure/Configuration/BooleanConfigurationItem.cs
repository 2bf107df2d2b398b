namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Represents a boolean configuration item.
    /// </summary>
    public sealed class BooleanConfigurationItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanConfigurationItem"/> class.
        /// </summary>
        /// <param name="configurationItemValue">The value of the configuration item.</param>
        public BooleanConfigurationItem(bool configurationItemValue)
        {
            // The value is copied from the raw item at construction. Later changes to the source
            // BinaryConfigurationFileItem do not reach it.
            this.Value = configurationItemValue;
        }

        /// <summary>
        /// Gets the value for the boolean configuration item.
        /// </summary>
        public bool Value { get; internal set; }
    }
}
