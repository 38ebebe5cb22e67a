using System;

namespace time.track.Attributes
{
    /// <summary>
    /// Names the database table that a DTO maps to; GenericRepository reads it for its SQL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
