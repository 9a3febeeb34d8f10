// Stand-in for the program's string table, whose text is hidden and stays hidden
// (DEVELOPERS.md, Rules of this project): each entry reads as its own number.
using System.Globalization;

namespace Strings
{
    public static class StringTable
    {
        public static string Get(int n)
        {
            return n.ToString(CultureInfo.InvariantCulture);
        }
    }
}
