namespace Valnovex.Schematics.Test.DAL.Configuration {
    public interface IDBConfig {
        string Server {
            get;
        }

        string DBName {
            get;
        }

        string User {
            get;
        }

        string Password {
            get;
        }

        string ConnectionString {
            get;
        }
    }
}
