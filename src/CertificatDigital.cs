/*
 * Holds one X509 certificate together with two flags set at construction, one marking a
 * hardware-held certificate and one marking an unidentified certificate.
 */
using System.Security.Cryptography.X509Certificates;

namespace DormeMex
{
    public class CertificatDigital
    {
        public X509Certificate2 certificat;

        public bool eHardware = false;

        public bool certificatNeidentificat = false;

        public CertificatDigital(X509Certificate2 certificat, bool eHardware, bool certificatNeidentificat)
        {
            this.certificat = certificat;
            this.eHardware = eHardware;
            this.certificatNeidentificat = certificatNeidentificat;
        }
    }
}
