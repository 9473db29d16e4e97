namespace RENLEREN.Common.Improvements
{
    /// <summary>
    /// Lets an object give a property's value itself: resolved=false means the value returned is
    /// the one to use, resolved=true falls back to reflection.
    /// </summary>
    public interface IGetPropertyValueSupport
    {
        object GetPropertyValue(string propertyName, out bool resolved);
    }

    /// <summary>
    /// Lets an object store a property's value itself: resolved=false means it did.
    /// </summary>
    public interface ISetPropertyValueSupport
    {
        void SetPropertyValue(string propertyName, object value, out bool resolved);
    }
}
