/*
 * Treats two posting entries as equal when they share a DocID and hashes on DocID, so a HashSet or
 * Distinct keeps one entry per document.
 */
using System.Collections.Generic;

namespace QuaveRel.IndexEntities.Dictionary
{
    public class InvertedListEntityComparer : IEqualityComparer<InvertedListEntity>
    {
        public bool Equals(InvertedListEntity x, InvertedListEntity y)
        {
            if (object.ReferenceEquals(x, y)) return true;
            // A null entry equals only another null.
            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null)) return false;
            return x.DocID == y.DocID;
        }

        public int GetHashCode(InvertedListEntity obj)
        {
            return obj.DocID.GetHashCode();
        }
    }
}
