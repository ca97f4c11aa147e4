using System.Configuration;

namespace dalmera.ENTIDADE.Global
{
    /// <summary>
    /// Wrapper para simplificar a utilização de AppSettings
    /// </summary>
    public static class AppSettingsWrapper
    {
        public static string GetValue(string key)
        {
            var val = AppSettingsMemory.Get(key);
            // A null or empty in-memory value counts as absent, so the configuration file value is
            // used instead.
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }

            return ConfigurationManager.AppSettings[key];
        }
    }
}
