/*
 * Calls VerfiyLicense on a CertifyManager built from an application GUID and name before running
 * the empty main window.
 */
using System;
using System.Windows.Forms;
using GeneralCertify;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new CertifyManager("{3F6B2A90-5C1D-4E7B-8A2F-9D4C6E1B7A35}", "Example").VerfiyLicense();
            Application.Run(new Form { Text = "Example" });
        }
    }
}
