using System;

namespace RENLEREN.Common.Attributes
{
    /// <summary>
    /// How CloneHelper copies a property: not at all when Clonable is false, and as a deep copy
    /// only when ValueType is ICantBeNull, the default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CloneSettingsAttribute : Attribute
    {
        public CloneSettingsAttribute() : this(true) { }

        public CloneSettingsAttribute(bool clonable)
        {
            Clonable = clonable;
            ValueType = ClonableValueType.ICantBeNull;
        }

        public bool Clonable { get; set; }

        public ClonableValueType ValueType { get; set; }
    }

    public enum ClonableValueType
    {
        /// <summary>
        /// The copy shares the source's instance.
        /// </summary>
        ICanBeNull,

        /// <summary>
        /// The copy gets an instance of its own.
        /// </summary>
        ICantBeNull
    }
}
