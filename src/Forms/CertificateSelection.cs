/*
 * Builds a scrolling window in code with one DigitalCertificateControl per certificate in the
 * list. Each row's click handler stores that row's certificate in the public field and then closes
 * the window, so a caller reads certificatSelectat only after the window has closed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DormeMex.VisualControls;

namespace DormeMex.Forms
{
    /// <summary>
    /// Lists one row per certificate; clicking a row selects its certificate and closes the
    /// window. Closing without a click leaves certificatSelectat null.
    /// </summary>
    public class CertificateSelection : Window
    {
        public CertificatDigital certificatSelectat = null;

        public CertificateSelection(List<CertificatDigital> certificate)
        {
            this.Title = "Selectati certificatul";
            this.Width = 600;
            this.Height = 450;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            StackPanel randuri = new StackPanel();
            // Flips after every row, starting false, so each row gets the opposite of its
            // neighbour as the control's second argument.
            bool par = false;
            // With an empty list no rows are built, so the window can only be closed and the field
            // stays null.
            foreach (CertificatDigital certificat in certificate)
            {
                DigitalCertificateControl rand = new DigitalCertificateControl(certificat, par);
                rand.MouseLeftButtonUp += (sender, e) =>
                {
                    // Takes the certificate from the clicked control itself.
                    certificatSelectat = ((DigitalCertificateControl)sender).getCertificatDigital();
                    this.Close();
                };
                randuri.Children.Add(rand);
                par = !par;
            }

            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            scrollViewer.Content = randuri;
            this.Content = scrollViewer;
        }
    }
}
