using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;

namespace DormeMex.VisualControls
{
    /// <summary>
    /// One row in the certificate picker showing subject, issuer and expiry, with a background that
    /// alternates by par.
    /// </summary>
    public class DigitalCertificateControl : Grid
    {
        private CertificatDigital certificatDigital;
        private TextBlock numeLbl;
        private TextBlock intervalLbl;
        private TextBlock statusLbl;
        public Button butonRenunt;
        private string color1 = "#E0EEFF";
        private string color2 = "#FAFAFA";
        private string hoverColor = "#ffffff";
        private bool par = false;

        public DigitalCertificateControl(CertificatDigital certificat, bool par)
        {
            certificatDigital = certificat;
            this.par = par;
            this.Margin = new Thickness(0,0,0,1);
            // Configurarea coloanelor
            ColumnDefinition columnDefinition = new ColumnDefinition();
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            ColumnDefinition columnDefinition3 = new ColumnDefinition();
            ColumnDefinition columnDefinition4 = new ColumnDefinition();
            RowDefinition rowDefinition = new RowDefinition();
            RowDefinition rowDefinition2 = new RowDefinition();
            // Only the first and third definitions are added, giving an 8:2 star split. The other
            // definitions stay unused.
            columnDefinition.Width = new GridLength(8, GridUnitType.Star);
            columnDefinition3.Width = new GridLength(2, GridUnitType.Star);

            ColumnDefinitions.Add(columnDefinition);
            ColumnDefinitions.Add(columnDefinition3);

            // par chooses between the two alternating background colors, and MouseLeave restores
            // the same one.
            if (this.par)
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color1));
            else
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color2));

            this.MouseEnter += changeColorMouseEnter;
            this.MouseLeave += changeColorMouseLeave;

            StackPanel stackPanel1 = new StackPanel();

            
            // The field names say country, interval and status, but these panels actually show the
            // subject, the issuer and the expiry time.
            StackPanel countryPnl = new StackPanel();
            countryPnl.Orientation = Orientation.Vertical;
            Label countryLbl = new Label();
            countryLbl.Content = "👤 Emis către: ";
            TextBlock countryTxt = new TextBlock();

            countryTxt.VerticalAlignment = VerticalAlignment.Center;
            countryTxt.TextWrapping = TextWrapping.WrapWithOverflow;
            countryTxt.Text = certificatDigital.certificat.SubjectName.Name;

            countryTxt.Margin = new Thickness(10, 0, 0, 0);
            countryLbl.FontWeight = FontWeights.Bold;

            countryPnl.Children.Add(countryLbl);
            countryPnl.Children.Add(countryTxt);
            numeLbl = countryTxt;

            StackPanel infoPnl = new StackPanel();
            infoPnl.Orientation = Orientation.Vertical;
            Label infoLbl = new Label();
            infoLbl.Content = "💼 Emitent: ";
            TextBlock infoTxt = new TextBlock();

            infoTxt.VerticalAlignment = VerticalAlignment.Center;
            infoTxt.TextWrapping = TextWrapping.WrapWithOverflow;
            infoTxt.Text = certificatDigital.certificat.IssuerName.Name;

            infoTxt.Margin = new Thickness(10, 0, 0, 0);
            infoLbl.FontWeight = FontWeights.Bold;

            intervalLbl = infoTxt;

            infoPnl.Children.Add(infoLbl);
            infoPnl.Children.Add(infoTxt);

            StackPanel statusPnl = new StackPanel();
            statusPnl.Orientation = Orientation.Vertical;
            Label statusLbl = new Label();
            statusLbl.Content = "📅 Expiră la: ";
            TextBlock statusTxt = new TextBlock();

            statusTxt.VerticalAlignment = VerticalAlignment.Center;
            statusTxt.TextWrapping = TextWrapping.WrapWithOverflow;
            // The expiry time is formatted with the current culture.
            statusTxt.Text = certificatDigital.certificat.NotAfter.ToString();

            statusTxt.Margin = new Thickness(10, 0, 0, 0);
            statusLbl.FontWeight = FontWeights.Bold;

            this.statusLbl = statusTxt;

            statusPnl.Children.Add(statusLbl);
            statusPnl.Children.Add(statusTxt);

            stackPanel1.Children.Add(countryPnl);
            stackPanel1.Children.Add(infoPnl);
            stackPanel1.Children.Add(statusPnl);
            this.Children.Add(stackPanel1);
        }

        /// <summary>
        /// Hover sets a white background, which the leave handler replaces with the row's normal
        /// color.
        /// </summary>
        private void changeColorMouseEnter(object sender, EventArgs e)
        {
            var grid = (Grid)sender;
            grid.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hoverColor));
        }

        private void changeColorMouseLeave(object sender, EventArgs e)
        {
            var grid = (Grid)sender;
            if (par)
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color1));
            else
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color2));
        }

        public CertificatDigital getCertificatDigital() {
            return certificatDigital;
        }
    }
}
