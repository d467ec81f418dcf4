// Stand-in for DbEntry.Net's Leafing.Data, working on SQLite: the model attributes.
using System;

namespace Leafing.Data.Definition
{
    /// <summary>Marks a class whose objects are rows of a table.</summary>
    public interface IDbObject
    {
    }

    /// <summary>The table a model maps to.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DbTableAttribute : Attribute
    {
        public DbTableAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>The database context a model reads and writes; none is the default one.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DbContextAttribute : Attribute
    {
        public DbContextAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>The key column, the table's primary key.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DbKeyAttribute : Attribute
    {
        /// <summary>
        /// IsDbGenerate is never read in this stub, so a key is always written as given.
        /// </summary>
        public bool IsDbGenerate { get; set; }
    }

    /// <summary>The most characters a string column holds.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LengthAttribute : Attribute
    {
        public LengthAttribute(int max) { Max = max; }
        public int Max { get; }
    }

    /// <summary>A string column that may be null; without it the column is NOT NULL.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AllowNullAttribute : Attribute
    {
    }

    /// <summary>An index on the column, unique when UNIQUE is set.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IndexAttribute : Attribute
    {
        public bool UNIQUE { get; set; }
    }
}
