namespace Map.Common
{
    using System;

    /// <summary>
    /// Marks a property as a resource string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ResourceStringAttribute : Attribute
    {
    }
}
