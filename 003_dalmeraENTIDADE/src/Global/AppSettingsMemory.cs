/*
 * Keeps string settings in a per-thread dictionary that is created on the first Set and discarded
 * by Clear; Get returns null for absent keys.
 */
using System.Collections.Generic;

namespace dalmera.ENTIDADE.Global
{
    public static class AppSettingsMemory
    {
        /// <summary>
        /// Each thread sees its own copy, starting null, so a value set on one thread is invisible
        /// to the others.
        /// </summary>
        [System.ThreadStatic]
        private static Dictionary<string, string> _memorySettings;

        public static void Set(string key, string value)
        {
            if (_memorySettings == null)
            {
                _memorySettings = new Dictionary<string, string>();
            }
            _memorySettings[key] = value;
        }

        public static string Get(string key)
        {
            if (_memorySettings != null && _memorySettings.TryGetValue(key, out var val))
            {
                return val;
            }
            return null;
        }

        public static void Clear()
        {
            _memorySettings = null;
        }
    }
}
