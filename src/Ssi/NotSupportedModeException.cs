using System;

namespace Brimeto.Ssi
{
    /// <summary>
    /// Thrown when an instrument does not support a requested mode or parameter.
    /// </summary>
    public class NotSupportedModeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedModeException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public NotSupportedModeException(string message)
            : base(message)
        {
        }
    }
}
