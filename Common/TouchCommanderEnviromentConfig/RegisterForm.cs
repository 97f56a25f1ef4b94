using System;
using System.Drawing;
using System.Windows.Forms;
using EnvironmentConfig.License;

namespace TouchCommanderEnviromentConfig
{
    /// <summary>
    /// Registration: the licence component's activation key, and a serial key to hand to it.
    /// </summary>
    internal class RegisterForm : Form
    {
        private readonly ILocker locker;
        private readonly TextBox serialKeyTextBox = new TextBox();

        public RegisterForm(ILocker locker)
        {
            this.locker = locker;
            Text = "Registration";
            ClientSize = new Size(240, 268);
            MinimizeBox = false;

            Label activationKeyLabel = new Label { Text = "Activation key:", Location = new Point(4, 8), Size = new Size(232, 18) };
            TextBox activationKeyTextBox = new TextBox { Text = locker.ActivationKey, ReadOnly = true, Location = new Point(4, 28), Size = new Size(232, 21) };
            Label serialKeyLabel = new Label { Text = "Serial key:", Location = new Point(4, 60), Size = new Size(232, 18) };
            serialKeyTextBox.Location = new Point(4, 80);
            serialKeyTextBox.Size = new Size(232, 21);
            Controls.AddRange(new Control[] { activationKeyLabel, activationKeyTextBox, serialKeyLabel, serialKeyTextBox });

            MenuItem cancelMenuItem = new MenuItem("Cancel", delegate { Close(); });
            MenuItem okMenuItem = new MenuItem("OK", okMenuItem_Click);
            Menu = new MainMenu(new MenuItem[] { cancelMenuItem, okMenuItem });
        }

        private void okMenuItem_Click(object sender, EventArgs e)
        {
            if (locker.SetSerialKey(serialKeyTextBox.Text.Trim()))
            {
                MessageBox.Show("Thank you for registering.", Text);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("The serial key is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
