using System;

namespace Shared.Core.Infrastructure.Exceptions
{
    /// <summary>
    /// Codes for the failures the platform reports.
    /// </summary>
    public enum PlatformExceptionCode
    {
        InvalidConfigurationFile,
    }

    /// <summary>
    /// A platform failure identified by its code.
    /// </summary>
    public class PlatformException : Exception
    {
        public PlatformException(PlatformExceptionCode code)
            : base("Platform error: " + code)
        {
            this.Code = code;
        }

        public PlatformExceptionCode Code { get; }
    }
}
