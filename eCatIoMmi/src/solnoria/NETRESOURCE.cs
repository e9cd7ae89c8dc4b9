/*
 * Holds eight public fields, four ints then four strings, with no methods or marshalling
 * attributes.
 */
using System.Security.Principal;

namespace solnoria
{
    public struct NETRESOURCE
    {
        public int dwScope;
        public int dwType;
        public int dwDisplayType;
        public int dwUsage;
        public string lpLocalName;
        public string lpRemoteName;
        public string lpComment;
        public string lpProvider;
    }
}
