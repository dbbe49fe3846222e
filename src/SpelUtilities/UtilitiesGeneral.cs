/*
 * Finds the product's data files (mapping and configuration XML) and turns values into display text.
 */
using System;
using System.IO;

namespace SpelUtilities
{
    public static class UtilitiesGeneral
    {
        /// <summary>
        /// Zwraca pełną ścieżkę pliku <paramref name="sFileName"/>: z katalogu aplikacji (gdy
        /// <paramref name="bSearchAppFolder"/>), a potem z katalogów zmiennej PATH; pusty napis,
        /// gdy pliku nie ma.
        /// </summary>
        public static string GetFilePathInSystemPath(string sFileName, bool bSearchAppFolder)
        {
            string sPath = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            if (bSearchAppFolder)
            {
                sPath = AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator +
                        Path.GetDirectoryName(typeof(UtilitiesGeneral).Assembly.Location) + Path.PathSeparator + sPath;
            }
            foreach (string sFolder in sPath.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sFile = Path.Combine(sFolder, sFileName);
                if (File.Exists(sFile)) { return sFile; }
            }
            return string.Empty;
        }

        /// <summary>
        /// Tekst wartości; null i DBNull dają pusty napis.
        /// </summary>
        public static string GetString(object Value)
        {
            if (object.ReferenceEquals(Value, null) || Value is DBNull) { return string.Empty; }
            return Value.ToString();
        }
    }
}
