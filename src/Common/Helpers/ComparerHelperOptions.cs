/*
 * Combinable comparison option flags, where None, zero, sets no flag.
 */
using System;

namespace RENLEREN.Common.Helpers
{
    [Flags]
    public enum ComparerHelperOptions
    {
        None = 0,
        StringNullOrEmptyAreEquals = 1
    }
}
