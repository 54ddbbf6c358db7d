/*
 * Tests for the licensing flow. One drives the registration dialog from a timer while
 * VerfiyLicense waits on it. Another seeds the registry and checks a stored serial. The last
 * checks that encryption gives the same result on every call.
 */
using System.Linq;
using System.Windows.Forms;
using GeneralCertify;
using GeneralCertify.Helpers;
using Xunit;

public class CertifyManagerTests
{
    [Fact]
    public void DialogShowsCodeAndRefusesWrongOrEmptySerial()
    {
        var guid = "{7D2C3E1A-0B4F-4C55-9A61-2F0E3B8D1C01}";
        // Runs once with a wrong serial and once with an empty one; both must be refused.
        foreach (var typed in new[] { "0123456789ABCDEF", "" })
        {
            string title = null, code = null;
            // This timer ticks on the UI message loop the dialog runs, polling every 100 ms until
            // an F_Register is open.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<F_Register>().FirstOrDefault();
                if (form != null)
                {
                    // Stopping first means the form is filled and submitted only once.
                    timer.Stop();
                    var boxes = form.Controls.OfType<TextBox>();
                    title = form.Text;
                    code = boxes.First(box => box.ReadOnly).Text;
                    boxes.First(box => !box.ReadOnly).Text = typed;
                    form.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            Assert.False(new CertifyManager(guid, "Demo").VerfiyLicense(false));
            timer.Dispose();
            Assert.Equal("Demo", title);
            Assert.Equal(HardwareSerial.GenerateHardwareSerial(), code);
            // A refused serial must not be stored, so nothing is registered for this GUID.
            Assert.Null(CertifyManager.GetRegisteredSerial(guid));
        }
    }

    [Fact]
    public void StoredSerialIsReadButWrongOneIsInvalid()
    {
        var guid = "{7D2C3E1A-0B4F-4C55-9A61-2F0E3B8D1C02}";
        // GetRegisteredSerial is expected to return the value written under the name C1.
        RegistryHelper.Write(guid, "C1", "0123456789ABCDEF");
        Assert.Equal("0123456789ABCDEF", CertifyManager.GetRegisteredSerial(guid));
        // Being stored is not enough: this arbitrary serial must still fail against this machine's
        // code.
        Assert.False(new CertifyManager(guid, "Demo").IsSerialValid("0123456789ABCDEF", HardwareSerial.GenerateHardwareSerial()));
    }

    [Fact]
    public void CipherIsTheSameOnEveryCall()
    {
        Assert.Equal(EncryptDecrypt.Encrypt("text", "key"), EncryptDecrypt.Encrypt("text", "key"));
    }
}
