/*
 * Builds a PIN prompt in code: a label, a masked PasswordBox and an OK button stacked in a padded
 * panel. The OK handler copies the typed PIN into the public field before closing, so a caller
 * reads password after the window closes.
 */
using System.Windows;
using System.Windows.Controls;

namespace DormeMex.Forms
{
    /// <summary>
    /// Asks for the certificate's PIN; OK sets password, closing the window leaves it null.
    /// </summary>
    public class GetCertificatePin : Window
    {
        public string password = null;

        public GetCertificatePin()
        {
            this.Title = "PIN certificat";
            this.Width = 320;
            this.SizeToContent = SizeToContent.Height;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(10);

            Label pinLbl = new Label();
            pinLbl.Content = "Introduceti PIN-ul certificatului:";
            PasswordBox pinBox = new PasswordBox();

            Button okBtn = new Button();
            okBtn.Content = "OK";
            // Makes Enter in the PIN box act as a click on OK.
            okBtn.IsDefault = true;
            okBtn.Margin = new Thickness(0, 10, 0, 0);
            okBtn.Click += (sender, e) =>
            {
                // An empty box still gives an empty string, not null, so a caller can tell OK from
                // closing the window.
                password = pinBox.Password;
                this.Close();
            };

            panel.Children.Add(pinLbl);
            panel.Children.Add(pinBox);
            panel.Children.Add(okBtn);
            this.Content = panel;
        }
    }
}
