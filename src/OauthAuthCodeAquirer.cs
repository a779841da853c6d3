/*
 * Sends a GET with the chosen client certificate attached and returns the address the request
 * finally reached, or "err-" followed by the response body when the status is not successful.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
namespace DormeMex
{
    class OauthAuthCodeAquirer
    {
        public async Task<string> GetRedirectedUrl(string url, CertificatDigital certificatDigital)
        {
            var handler = new HttpClientHandler();
            handler.ClientCertificateOptions = ClientCertificateOption.Manual;
            handler.ClientCertificates.Add(certificatDigital.certificat);


            using (var client = new HttpClient(handler))
            {
                HttpResponseMessage response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    // HttpClientHandler follows redirects by default, so this is the last redirect
                    // target, not necessarily url.
                    var target = response.RequestMessage.RequestUri;
                    return target.ToString();
                }
                else
                {
                    var responseBody = await response.Content.ReadAsStringAsync();
                    return "err-"+ responseBody;
                }
            }

        }
    }
}
