using System;
using System.Text;

namespace Raltanex.MyRepository.Utils.Exceptions
{
    /// <summary>
    /// A message for the user to read, shown as a notice rather than an error.
    /// </summary>
    public class NoticeException : Exception
    {
        public NoticeException(string message) : base(message) { }
    }

    /// <summary>
    /// A problem the user should know about that does not stop the program.
    /// </summary>
    public class WarningException : Exception
    {
        public WarningException(string message) : base(message) { }
        public WarningException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The user name or password was refused.
    /// </summary>
    public class AuthenticationException : Exception
    {
        public AuthenticationException() : base("Authentication failed.") { }
    }

    /// <summary>
    /// The local cache holds nothing usable.
    /// </summary>
    public class UnavailableCacheException : Exception
    {
        public UnavailableCacheException(string message) : base(message) { }
    }

    public static class ExceptionUtils
    {
        /// <summary>
        /// The message of the exception followed by the messages of its inner exceptions, one a line.
        /// </summary>
        public static string AddInnerMessages(this Exception ex)
        {
            StringBuilder text = new StringBuilder(ex.Message);
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                text.Append(Environment.NewLine).Append(inner.Message);
            return text.ToString();
        }
    }
}
