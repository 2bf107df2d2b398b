/*
 * Throws an ArgumentNullException carrying the given parameter name when the value is null, and
 * does nothing otherwise.
 */
using System;

namespace Shared.Core.Infrastructure
{
    /// <summary>
    /// Guards for method arguments.
    /// </summary>
    public static class ArgumentValidator
    {
        public static void ValidateNull(string name, object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
