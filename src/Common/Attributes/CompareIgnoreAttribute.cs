using System;

namespace RENLEREN.Common.Attributes
{
    /// <summary>
    /// A property that ComparerHelper leaves out of the comparison.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CompareIgnoreAttribute : Attribute
    {
        public CompareIgnoreAttribute(bool ignore = true)
        {
            Ignore = ignore;
        }

        public bool Ignore { get; private set; }
    }
}
