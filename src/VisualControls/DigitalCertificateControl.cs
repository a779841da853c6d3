/*
 * A WPF Grid that shows one certificate as a list row: subject, issuer and expiry each appear as a
 * bold caption above wrapping text, stacked in the first of two columns. The constructor builds
 * the whole layout from the CertificatDigital it wraps and keeps that object for
 * getCertificatDigital. The background alternates by the par flag, turns white while the pointer
 * is over the row, and returns to its stripe colour on leave.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;

namespace DormeMex.VisualControls
{
    public class DigitalCertificateControl : Grid
    {
        private CertificatDigital certificatDigital;
        private TextBlock numeLbl;
        private TextBlock emitentLbl;
        private TextBlock expiraLbl;
        public Button butonRenunt;
        /// <summary>
        /// Hex colour strings, parsed with ColorConverter each time a brush is made. colorPar is
        /// for rows flagged par, colorImpar for the others, and hoverColor applies while hovered.
        /// </summary>
        private string colorPar = "#E0EEFF";
        private string colorImpar = "#FAFAFA";
        private string hoverColor = "#ffffff";
        /// <summary>
        /// Selects the stripe colour. It is set once by the constructor and read again when the
        /// pointer leaves.
        /// </summary>
        private bool par = false;

        public DigitalCertificateControl(CertificatDigital certificat, bool par)
        {
            certificatDigital = certificat;
            this.par = par;
            // Leaves a one-unit gap below each row.
            this.Margin = new Thickness(0,0,0,1);
            // Configurarea coloanelor
            ColumnDefinition columnDefinition = new ColumnDefinition();
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            // Two columns with an 8:2 star split.
            columnDefinition.Width = new GridLength(8, GridUnitType.Star);
            columnDefinition2.Width = new GridLength(2, GridUnitType.Star);

            // The stack panel added at the end gets no Grid.Column setting, so it sits in the
            // first, wider column.
            ColumnDefinitions.Add(columnDefinition);
            ColumnDefinitions.Add(columnDefinition2);

            if (this.par)
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(colorPar));
            else
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(colorImpar));

            this.MouseEnter += changeColorMouseEnter;
            this.MouseLeave += changeColorMouseLeave;

            StackPanel stackPanel1 = new StackPanel();

            
            StackPanel subjectPnl = new StackPanel();
            subjectPnl.Orientation = Orientation.Vertical;
            Label subjectLbl = new Label();
            subjectLbl.Content = "👤 Emis către: ";
            TextBlock subjectTxt = new TextBlock();

            subjectTxt.VerticalAlignment = VerticalAlignment.Center;
            subjectTxt.TextWrapping = TextWrapping.WrapWithOverflow;
            // SubjectName.Name is the full distinguished name, so long subjects wrap within the
            // column.
            subjectTxt.Text = certificatDigital.certificat.SubjectName.Name;

            subjectTxt.Margin = new Thickness(10, 0, 0, 0);
            subjectLbl.FontWeight = FontWeights.Bold;

            subjectPnl.Children.Add(subjectLbl);
            subjectPnl.Children.Add(subjectTxt);
            // numeLbl, emitentLbl and expiraLbl hold the value text blocks, not the bold caption
            // labels.
            numeLbl = subjectTxt;

            StackPanel issuerPnl = new StackPanel();
            issuerPnl.Orientation = Orientation.Vertical;
            Label issuerLbl = new Label();
            issuerLbl.Content = "💼 Emitent: ";
            TextBlock issuerTxt = new TextBlock();

            issuerTxt.VerticalAlignment = VerticalAlignment.Center;
            issuerTxt.TextWrapping = TextWrapping.WrapWithOverflow;
            issuerTxt.Text = certificatDigital.certificat.IssuerName.Name;

            issuerTxt.Margin = new Thickness(10, 0, 0, 0);
            issuerLbl.FontWeight = FontWeights.Bold;

            emitentLbl = issuerTxt;

            issuerPnl.Children.Add(issuerLbl);
            issuerPnl.Children.Add(issuerTxt);

            StackPanel expiryPnl = new StackPanel();
            expiryPnl.Orientation = Orientation.Vertical;
            Label expiryLbl = new Label();
            expiryLbl.Content = "📅 Expiră la: ";
            TextBlock expiryTxt = new TextBlock();

            expiryTxt.VerticalAlignment = VerticalAlignment.Center;
            expiryTxt.TextWrapping = TextWrapping.WrapWithOverflow;
            // NotAfter is shown in local time, using the current culture's default date and time
            // format.
            expiryTxt.Text = certificatDigital.certificat.NotAfter.ToString();

            expiryTxt.Margin = new Thickness(10, 0, 0, 0);
            expiryLbl.FontWeight = FontWeights.Bold;

            expiraLbl = expiryTxt;

            expiryPnl.Children.Add(expiryLbl);
            expiryPnl.Children.Add(expiryTxt);

            stackPanel1.Children.Add(subjectPnl);
            stackPanel1.Children.Add(issuerPnl);
            stackPanel1.Children.Add(expiryPnl);
            this.Children.Add(stackPanel1);
        }

        private void changeColorMouseEnter(object sender, EventArgs e)
        {
            // The handler is attached only to this control, so sender is this same grid, matching
            // the this.Background used on leave.
            var grid = (Grid)sender;
            grid.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hoverColor));
        }

        private void changeColorMouseLeave(object sender, EventArgs e)
        {
            // The stripe is rebuilt from par instead of a saved brush, so the original colour
            // returns after any number of hovers.
            if (par)
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(colorPar));
            else
                this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(colorImpar));
        }

        /// <summary>
        /// Returns the CertificatDigital instance that was passed to the constructor.
        /// </summary>
        public CertificatDigital getCertificatDigital() {
            return certificatDigital;
        }
    }
}
