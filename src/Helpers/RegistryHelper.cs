/*
 * Reads and writes string values under HKEY_CURRENT_USER\Software\<appGuid>, one subkey per
 * application.
 */
using Microsoft.Win32;

namespace GeneralCertify.Helpers
{
    public static class RegistryHelper
    {
        public static string Read(string appGuid, string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\" + appGuid))
            {
                // A missing subkey means nothing was written, so null is returned; a missing or
                // non-string value also gives null through the as cast.
                if (key == null)
                {
                    return null;
                }
                return key.GetValue(name) as string;
            }
        }

        public static void Write(string appGuid, string name, string value)
        {
            // CreateSubKey opens an existing key for writing or creates it.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\" + appGuid))
            {
                key.SetValue(name, value);
            }
        }
    }
}
