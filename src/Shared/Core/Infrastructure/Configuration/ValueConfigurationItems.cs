namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Represents an Int32 configuration item.
    /// </summary>
    public sealed class Int32ConfigurationItem
    {
        public Int32ConfigurationItem(int configurationItemValue)
        {
            this.Value = configurationItemValue;
        }

        public int Value { get; }
    }

    /// <summary>
    /// Represents a string configuration item.
    /// </summary>
    public sealed class StringConfigurationItem
    {
        public StringConfigurationItem(string configurationItemValue)
        {
            this.Value = configurationItemValue;
        }

        public string Value { get; }
    }
}
