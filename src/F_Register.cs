/*
 * A dialog that shows this machine's code read-only and collects a typed serial. SerialNumber
 * stays empty unless Register is clicked, which copies the text and closes the form. The title
 * comes from CertifyManager.Instance, so that instance must exist first.
 */
using System.Windows.Forms;
using GeneralCertify.Helpers;

namespace GeneralCertify
{
    public class F_Register : Form
    {
        public string SerialNumber { get; private set; } = "";

        public F_Register()
        {
            Text = CertifyManager.Instance.ProgramName;
            var txtSerial = new TextBox { Dock = DockStyle.Top };
            var btnRegister = new Button { Text = "Register", Dock = DockStyle.Top };
            btnRegister.Click += (sender, e) =>
            {
                SerialNumber = txtSerial.Text;
                Close();
            };
            // With DockStyle.Top the control added last is placed at the top, so adding in reverse
            // puts the prompt first and the button last.
            Controls.Add(btnRegister);
            Controls.Add(txtSerial);
            Controls.Add(new Label { Text = "Serial:", Dock = DockStyle.Top });
            Controls.Add(new TextBox { Text = HardwareSerial.GenerateHardwareSerial(), ReadOnly = true, Dock = DockStyle.Top });
            Controls.Add(new Label { Text = "Send this machine code to get a serial:", Dock = DockStyle.Top, AutoSize = true });
            AcceptButton = btnRegister;
        }
    }
}
