/*
 * Gives every database configuration the same connection-string assembly: subclasses supply only
 * the four parts, and the base class joins them into one ADO.NET-style string.
 */
namespace Valnovex.Schematics.Test.DAL.Configuration
{
    public abstract class AbsDBConfig : IDBConfig
    {
        public abstract string Server { get; }
        public abstract string DBName { get; }
        public abstract string User { get; }
        public abstract string Password { get; }

        public string ConnectionString
        {
            get
            {
                // The four abstract properties are read on every call and inserted verbatim, and
                // multiple active result sets are always enabled.
                return "Data Source = " + Server +
                       "; Initial Catalog = " + DBName +
                       "; User ID = " + User +
                       "; Password = " + Password +
                       "; MultipleActiveResultSets = True";
            }
        }
    }
}
