/*
 * Stand-in for the native plant settings server's type library InteropSpelPlantSettings
 * (PlantSetting, PlantSettingClass, OptionSettings, UserPreferences), with the members 102, 045 and
 * 111 call. Settings are kept per plant: in the run's plant database (the data pile stand-in's,
 * opened by SpelHost --plant), table PlantSettings (option code, value), which a plant file may
 * fill. Every connection reaches the one plant of the run. An option never set reads as empty;
 * with no plant open the calls answer a nonzero status. The option comes as either enum (102
 * passes its own, 045 this library's) and counts by its number; user preferences are kept beside
 * the options in table UserPreferences. As the server hands it out it is a COM object (its callers
 * release it): PlantSettingClass extends the coclass PlantSettingCoClass, which the COM runtime
 * stand-in (stubs/native) creates as PlantSettingServer.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSpelPlantSettings
{
    public enum OptionSettings
    {
        PLANTLOCATION_VALUE = 1015,
        SPEL_OPT_ProjWorkingSet_DIR = 1585
    }

    public enum UserPreferences
    {
        WriteSpelExplorerLog = 1
    }

    [ComImport, Guid("0E4B6C1D-7A53-4F2B-9C1E-5B8D2A6F3C70"), CoClass(typeof(PlantSettingClass))]
    public interface PlantSetting
    {
        int GetOptionSettingsByEnum(int ConnectionID, ref string Value, object Option);
        int SetOptionSettingsByEnum(int ConnectionID, ref string Value, object Option);
        void GetUserPreference(int ConnectionID, UserPreferences Preference, ref string Value);
    }

    [ComImport, Guid("6B2E9F41-3C7D-4A58-B1E6-0D9A7C4F2E15")]
    public class PlantSettingCoClass
    {
    }

    [ComVisible(true), Guid("6B2E9F41-3C7D-4A58-B1E6-0D9A7C4F2E15"), ClassInterface(ClassInterfaceType.None)]
    public class PlantSettingServer
    {
    }

    public class PlantSettingClass : PlantSettingCoClass, PlantSetting
    {
        private const int E_NOPLANT = 1;

        public int GetOptionSettingsByEnum(int ConnectionID, ref string Value, object Option)
        {
            return Read("PlantSettings", Convert.ToInt32(Option), ref Value);
        }

        public int SetOptionSettingsByEnum(int ConnectionID, ref string Value, object Option)
        {
            if (Plant.Connection == null) return E_NOPLANT;
            CreateTable("PlantSettings");
            Plant.Command("INSERT OR REPLACE INTO PlantSettings (Code, Value) VALUES (@p0, @p1)",
                Convert.ToInt32(Option), Value ?? string.Empty).ExecuteNonQuery();
            return 0;
        }

        public void GetUserPreference(int ConnectionID, UserPreferences Preference, ref string Value)
        {
            Read("UserPreferences", (int)Preference, ref Value);
        }

        private static int Read(string table, int code, ref string value)
        {
            if (Plant.Connection == null) return E_NOPLANT;
            CreateTable(table);
            object stored = Plant.Command("SELECT Value FROM " + table + " WHERE Code = @p0", code).ExecuteScalar();
            value = stored == null || stored is DBNull ? string.Empty : stored.ToString();
            return 0;
        }

        private static void CreateTable(string table)
        {
            Plant.Command("CREATE TABLE IF NOT EXISTS " + table + " (Code INTEGER PRIMARY KEY, Value TEXT)").ExecuteNonQuery();
        }
    }
}
