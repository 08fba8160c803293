// Stand-in for the maker's Raltanex.Utils library (not available): an exception that only notifies the user.
using System;

namespace Raltanex.Utils.Exceptions
{
    public class NoticeException : Exception
    {
        public NoticeException(string message)
            : base(message)
        {
        }
    }
}
