/*
 * Holds the fixed fallback settings used when no local config file exists or when that file omits
 * a field; each property returns a constant.
 */
namespace Valnovex.Schematics.Test.DAL.Configuration
{
	internal class DefaultDBConfig : AbsDBConfig
    {
        public override string Server
        {
            get { return "devdb.example"; }
        }

        public override string DBName
        {
            get { return "SPGraphics"; }
        }

        public override string User
        {
            get { return "sa"; }
        }

        public override string Password
        {
            get { return "<password>"; }
        }
    }
}
