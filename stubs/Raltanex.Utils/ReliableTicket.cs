// Stand-in for the maker's licence check in Raltanex.Utils (not available). No key and no ticket exist here,
// so it verifies nothing: every ticket is refused and the program stays unregistered.
using System.Xml.Linq;

namespace Raltanex.Utils.Security
{
    public class ReliableTicket
    {
        /// <summary>
        /// Returns the ticket's user information when the ticket verifies with the key; this stand-in always refuses (null).
        /// </summary>
        public XElement VerifyTicket(XDocument ticket, string key)
        {
            return null;
        }
    }
}
