/*
 * Sets the PIN for a certificate's private key and reports the outcome in a TaskResult rather than
 * throwing. SetPinForPrivateKey first rejects an empty PIN, a null certificate and a certificate
 * without a private key. It then branches on the key type. A CNG RSA key receives the PIN as a key
 * property. Any other key is reached through CryptoAPI: the PIN is set on a newly acquired
 * provider handle, and that handle is then attached to the certificate context.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DormeMex
{
    internal sealed class CertificatePinHelper
    {
        /// <summary>
        /// Parameter ids for CryptSetProvParam; only the key-exchange PIN value is passed below.
        /// </summary>
        internal enum CryptParameter
        {
            None = 0,
            PP_KEYEXCHANGE_PIN = 0x00000020,
            PP_SIGNATURE_PIN = 0x00000021
        }

        /// <summary>
        /// Silent asks CryptoAPI not to show any user interface while acquiring the context.
        /// </summary>
        internal enum CryptContextFlags
        {
            None = 0,
            Silent = 0x00000040
        }

        /// <summary>
        /// Property id 1 stores a provider handle on the certificate context.
        /// </summary>
        internal enum CertificateProperty
        {
            None = 0,
            CryptoProviderHandle = 1
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool CryptAcquireContext(
            ref IntPtr hProv,
            string containerName,
            string providerName,
            int providerType,
            CryptContextFlags flags);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool CryptSetProvParam(
            IntPtr hProv,
            CryptParameter dwParam,
            [In] byte[] pbData,
            uint dwFlags);

        [DllImport("CRYPT32.DLL", SetLastError = true)]
        internal static extern bool CertSetCertificateContextProperty(
    IntPtr pCertContext, CertificateProperty propertyId, uint dwFlags, IntPtr pvData);

        public static TaskResult SetPinForPrivateKey(X509Certificate2 certificate, string pin)
        {
            TaskResult task_result = new TaskResult();

            // This check runs before the try block, so a null or empty PIN returns at once. It
            // also guarantees that the last-character test further down has a character to read.
            if (string.IsNullOrEmpty(pin))
            {
                task_result.Success = false;
                task_result.Message = "Nu ati transmis PIN-ul certificatului";
                return task_result;
            }

            try
            {
                if (certificate == null)
                {
                    task_result.Success = false;
                    task_result.Message = "Certificatul este null. Nu s-a reusit setarea pin-ului";
                    return task_result;
                }

                bool pinSet = false;

                if (certificate.HasPrivateKey == false)
                {
                    task_result.Success = false;
                    task_result.Message = "Certificat fara cheie privata";
                    return task_result;
                }

                IntPtr providerHandle = IntPtr.Zero;

                // Null-terminated ASCII form used only by the CryptoAPI branch; for "1234" it is
                // five bytes, the last one zero.
                byte[] pin_byte = Encoding.ASCII.GetBytes(pin + "\0");

                using (RSA rsa = certificate.GetRSAPrivateKey())
                {
                    if (rsa is RSACng)
                    {
                        using (RSACng rsa_cng = (RSACng)rsa)
                        {
                            byte[] pinBytes;

                            // The SmartCardPin property takes null-terminated UTF-16. A PIN
                            // already ending in '\0' is encoded as is. Otherwise the array gets
                            // two extra zero bytes, so "1234" gives 8 encoded bytes plus 2 zero
                            // bytes, 10 in total.
                            if (pin[pin.Length - 1] == '\0')
                            {
                                pinBytes = System.Text.Encoding.Unicode.GetBytes(pin);
                            }
                            else
                            {
                                pinBytes = new byte[System.Text.Encoding.Unicode.GetByteCount(pin) + 2];

                                System.Text.Encoding.Unicode.GetBytes(pin, 0, pin.Length, pinBytes, 0);
                            }

                            CngProperty pinProperty = new CngProperty("SmartCardPin", pinBytes, CngPropertyOptions.None);

                            // If setting the property throws, the catch block reports the failure;
                            // otherwise the CNG branch counts as success.
                            rsa_cng.Key.SetProperty(pinProperty);

                            pinSet = true;
                        }
                    }
                    else
                    {
                        // Every non-CNG key is cast to the CSP type here; a key of another type
                        // throws and ends in the catch block.
                        RSACryptoServiceProvider rsa_crypto = (RSACryptoServiceProvider)certificate.PrivateKey;
                        // Opens a handle on the same key container, provider name and provider
                        // type as the certificate's key, without showing any UI.
                        CryptAcquireContext(
                            ref providerHandle,
                            rsa_crypto.CspKeyContainerInfo.KeyContainerName,
                            rsa_crypto.CspKeyContainerInfo.ProviderName,
                            rsa_crypto.CspKeyContainerInfo.ProviderType,
                            CryptContextFlags.Silent);

                        // The PIN goes to the CSP as null-terminated ASCII bytes; only this call
                        // decides success for this branch.
                        pinSet = CryptSetProvParam(providerHandle, CryptParameter.PP_KEYEXCHANGE_PIN, pin_byte, 0);

                        // Attaches the handle that now holds the PIN to the certificate context,
                        // so later private-key operations through this certificate use it.
                        CertSetCertificateContextProperty(certificate.Handle, CertificateProperty.CryptoProviderHandle, 0, providerHandle);

                        if (!pinSet)
                            task_result.Message = "Eroare setare pin pentru certificatul selectat";
                    }
                }

                // Reached on every non-throwing path after the checks; a message is set only when
                // the CryptoAPI call fails.
                task_result.Success = pinSet;
            }
            catch (Exception ex)
            {
                // Any exception yields a failure whose message is the exception text and stack
                // trace joined by a newline.
                task_result.Message = ex.Message + Environment.NewLine + ex.StackTrace;

                task_result.Success = false;
            }

            return task_result;
        }
    }

}
