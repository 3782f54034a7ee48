/*
 * Case-insensitive map that adds nothing to its base class.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Collections
{
    [Serializable]
    public class FastCaseInsensHashMap : CaseInsensMap
    {
        public FastCaseInsensHashMap()
        {
        }
    }
}
