// Stand-in for the product's own hidden string table, which is not part of this source. Each call
// answers a placeholder made from the id alone, such as "[33571]"; no text is decoded and none is
// kept here. Code that needs the real text (FileMoveHistoryControl.LoadFileLog looks members up by
// these names) cannot run with it: see the README.
namespace QuickMove.Common
{
    internal static class StringTable
    {
        internal static string a(int id)
        {
            return Placeholder(id);
        }

        internal static string Get(int id)
        {
            return Placeholder(id);
        }

        internal static string Placeholder(int id)
        {
            return "[" + id + "]";
        }
    }
}

internal static class StringLookup
{
    internal static string Get(int id)
    {
        return QuickMove.Common.StringTable.Placeholder(id);
    }
}
