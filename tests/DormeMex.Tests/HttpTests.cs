/*
 * Tests the library's e-invoice HTTP calls, the OAuth redirect helper and the certificate helpers
 * against an HttpListener that each test instance starts on a free loopback port. A background
 * thread serves every request. It records the request as a "METHOD path auth=... type=...
 * body=..." line in seen, then hands the context to the answer delegate the test has set. Tests
 * compare the library's returned strings and the recorded lines. Certificates are made by running
 * openssl through bash, and Dispose closes the listener, which ends the serving thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using DormeMex;
using Xunit;

// e-invoice calls and the OAuth redirect flow against a small HTTP server that each test serves
// itself on this machine.
public class HttpTests : IDisposable
{
    private readonly GarnovanLibrary library = new GarnovanLibrary();
    private readonly HttpListener listener = new HttpListener();
    /// <summary>
    /// Written by the serving thread under a lock, and read by tests after their calls return.
    /// </summary>
    private readonly List<string> seen = new List<string>();
    private readonly string url;
    /// <summary>
    /// Set by each test before it makes a call; it writes the reply, and Serve then closes it.
    /// </summary>
    private Action<HttpListenerContext> answer;

    public HttpTests()
    {
        // Binding port 0 makes the OS pick a free port. The probe is stopped at once so that
        // HttpListener can bind that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        url = "http://localhost:" + port + "/";
        listener.Prefixes.Add(url);
        listener.Start();
        // A background thread does not keep the test process alive after the run.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        listener.Close();
    }

    private void Serve()
    {
        try
        {
            while (true)
            {
                // GetContext blocks until a request arrives. Once Dispose or a test closes the
                // listener, it throws, and the empty catch ends the loop.
                HttpListenerContext context = listener.GetContext();
                // The body is read in full before the answer runs, so the recorded line holds
                // exactly what the client sent.
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                lock (seen)
                    seen.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " auth=" + context.Request.Headers["Authorization"]
                        + " type=" + context.Request.ContentType + " body=" + body);
                answer(context);
                // Reply only writes, and this Close is what sends the response to the client.
                context.Response.Close();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Status and content type are set before anything is written to OutputStream.
    /// </summary>
    private static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
    {
        context.Response.StatusCode = status;
        context.Response.ContentType = contentType;
        context.Response.OutputStream.Write(body, 0, body.Length);
    }

    [Fact]
    public void ApiCallsSendTokenTypeAndBodyAndReturnTheReply()
    {
        // POST gets status 400 and GET gets 200, yet both bodies come back, so the returned text
        // does not depend on the status code.
        answer = c => Reply(c, c.Request.HttpMethod == "POST" ? 400 : 200, "application/json", Encoding.UTF8.GetBytes("{\"method\":\"" + c.Request.HttpMethod + "\"}"));

        Assert.Equal("{\"method\":\"POST\"}", library.callApiCertificatANAF(url + "upload?standard=UBL", "<Invoice/>", "POST", "tok123", "text/plain"));
        Assert.Equal("{\"method\":\"GET\"}", library.callApiCertificatANAF(url + "stare?id=5", "", "GET", "tok123", ""));
        Assert.Equal("{\"method\":\"POST\"}", library.callApiCertificatANAF(url + "upload", "{\"a\":1}", "POST", "", "application/json"));
        Assert.Equal("{\"method\":\"GET\"}", library.callApiCertificatANAF(url + "lista", "", "GET", "", ""));
        // A PUT returns "" and reaches no server, since seen holds only four lines.
        Assert.Equal("", library.callApiCertificatANAF(url + "upload", "x", "PUT", "tok123", ""));

        // A non-empty token is sent as "Bearer <token>", and an empty token sends no Authorization
        // header. Content type is only sent when one is given.
        Assert.Equal(new[]
        {
            "POST /upload?standard=UBL auth=Bearer tok123 type=text/plain body=<Invoice/>",
            "GET /stare?id=5 auth=Bearer tok123 type= body=",
            "POST /upload auth= type=application/json body={\"a\":1}",
            "GET /lista auth= type= body=",
        }, seen);
    }

    [Fact]
    public void ApiCallToANonListeningPortGivesErrText()
    {
        // With the listener closed, the call cannot connect and returns text starting "err-".
        listener.Close();
        Assert.StartsWith("err-", library.callApiCertificatANAF(url + "upload", "x", "POST", "tok", "text/plain"));
    }

    [Fact]
    public void DownloadSavesArchiveOrReturnsTheJsonMessage()
    {
        byte[] archive = { 0x50, 0x4b, 0x03, 0x04, 0x00, 0xff, 0x10 };
        // The id ending 77 gets the byte array as application/zip, 78 gets a JSON body with status
        // 200, and 79 gets an HTML body with status 500.
        answer = c => Reply(c, c.Request.Url.Query.EndsWith("79") ? 500 : 200, c.Request.Url.Query.EndsWith("77") ? "application/zip" : "application/json",
            c.Request.Url.Query.EndsWith("77") ? archive : Encoding.UTF8.GetBytes(c.Request.Url.Query.EndsWith("79") ? "<html>Eroare</html>" : "{\"eroare\":\"Nu exista mesaj\"}"));
        string folder = Path.Combine(Path.GetTempPath(), "dormemex-dl-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            string saved = library.downloadFileEfactura(url + "descarcare?id=", "77", folder, "tok");
            // The archive is saved as <id>.zip in the folder, and the reply joins folder and file
            // name with a backslash.
            Assert.Equal("Success - " + folder + "\\77.zip", saved);
            Assert.Equal(archive, File.ReadAllBytes(Path.Combine(folder, "77.zip")));
            Assert.Equal("GET /descarcare?id=77 auth=Bearer tok type= body=", seen[0]);

            // A JSON reply is returned as text and saves nothing, and the 500 reply gives error
            // text. The file count then shows that only 77.zip was written.
            Assert.Equal("{\"eroare\":\"Nu exista mesaj\"}", library.downloadFileEfactura(url + "descarcare?id=", "78", folder, ""));
            Assert.StartsWith("Err DLL - metoda downloadFileEfactura - ", library.downloadFileEfactura(url + "descarcare?id=", "79", folder, ""));
            Assert.Single(Directory.GetFiles(folder));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    // A certificate with its private key, made by openssl: self-signed, or issued by a test CA.
    private static X509Certificate2 Certificate(string subject, string issuer)
    {
        string folder = Path.Combine(Path.GetTempPath(), "dormemex-cert-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        // Equal subject and issuer give one self-signed certificate. Otherwise a CA certificate is
        // made first, and a request for the subject is signed with it.
        string script = subject == issuer
            ? "openssl req -x509 -newkey rsa:2048 -nodes -keyout c.key -out c.pem -days 30 -subj '/" + subject + "'"
            : "openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 30 -subj '/" + issuer + "' && " +
              "openssl req -newkey rsa:2048 -nodes -keyout c.key -out c.csr -subj '/" + subject + "' && " +
              "openssl x509 -req -in c.csr -CA ca.pem -CAkey ca.key -CAcreateserial -out c.pem -days 30";
        // The certificate and key are packed into c.pfx with the password "pin", which the
        // constructor below uses.
        script += " && openssl pkcs12 -export -inkey c.key -in c.pem -out c.pfx -passout pass:pin -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1";
        // The script sits inside double quotes for bash -c and the subjects inside single quotes.
        // With stderr dropped, a failed openssl run only shows up when c.pfx cannot be loaded.
        System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("bash", "-c \"" + script + "\" 2>/dev/null")
        {
            WorkingDirectory = folder,
            UseShellExecute = false
        };
        using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
            process.WaitForExit();
        // The certificate is loaded with its key before the temporary folder is deleted.
        X509Certificate2 certificate = new X509Certificate2(Path.Combine(folder, "c.pfx"), "pin", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
        Directory.Delete(folder, true);
        return certificate;
    }

    [Fact]
    public void OauthRedirectsAreFollowedWithTheCertificate()
    {
        // /authorize redirects to /login, /login redirects to /callback with a code, /callback
        // answers 200, and every other path gets 403.
        answer = c =>
        {
            if (c.Request.Url.AbsolutePath == "/authorize")
                c.Response.Redirect(url + "login?step=2");
            else if (c.Request.Url.AbsolutePath == "/login")
                c.Response.Redirect(url + "callback?code=AUTH-42");
            else if (c.Request.Url.AbsolutePath == "/callback")
                Reply(c, 200, "text/plain", Encoding.UTF8.GetBytes("ok"));
            else
                Reply(c, 403, "text/plain", Encoding.UTF8.GetBytes("certificat respins"));
        };
        CertificatDigital certificat = new CertificatDigital(Certificate("CN=Ion Popescu", "CN=Ion Popescu"), false, true);
        OauthAuthCodeAquirer oauth = new OauthAuthCodeAquirer();

        // GetRedirectedUrl follows both redirects and returns the last URL. A 403 gives "err-"
        // followed by the reply body.
        Assert.Equal(url + "callback?code=AUTH-42", oauth.GetRedirectedUrl(url + "authorize?client_id=erp", certificat).Result);
        Assert.Equal("err-certificat respins", oauth.GetRedirectedUrl(url + "other", certificat).Result);
    }

    [Fact]
    public void PinRulesOfTheCertificate()
    {
        X509Certificate2 withKey = Certificate("CN=Ion Popescu", "CN=Ion Popescu");
        // An empty PIN is rejected with its own message.
        Assert.Equal("Nu ati transmis PIN-ul certificatului", CertificatePinHelper.SetPinForPrivateKey(withKey, "").Message);
        TaskResult noCertificate = CertificatePinHelper.SetPinForPrivateKey(null, "1234");
        Assert.False(noCertificate.Success);
        Assert.Equal("Certificatul este null. Nu s-a reusit setarea pin-ului", noCertificate.Message);
        // A certificate built from RawData alone has no private key, and that case gets its own
        // failure message.
        TaskResult noKey = CertificatePinHelper.SetPinForPrivateKey(new X509Certificate2(withKey.RawData), "1234");
        Assert.False(noKey.Success);
        Assert.Equal("Certificat fara cheie privata", noKey.Message);
    }

    [Fact]
    public void CertificateListSkipsLocalhostIssuer()
    {
        X509Certificate2 signer = Certificate("CN=Ion Popescu", "CN=DormeMex Test CA");
        X509Certificate2 local = Certificate("CN=localhost", "CN=localhost");
        // Both certificates go into the current user's personal store and are removed in the
        // finally block even when an assert fails.
        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadWrite);
        store.Add(signer);
        store.Add(local);
        store.Close();
        try
        {
            List<CertificatDigital> list = Utils.GetCertificateList();
            // The certificate issued by "localhost" is never listed, whatever the store kept.
            Assert.DoesNotContain(list, c => c.certificat.Thumbprint == local.Thumbprint);
            // Mono's store keeps the certificate without its private key, so there the signer is
            // not listed either; where the store keeps keys, it is.
            store.Open(OpenFlags.OpenExistingOnly);
            bool keptKey = store.Certificates.Find(X509FindType.FindByThumbprint, signer.Thumbprint, false)[0].HasPrivateKey;
            store.Close();
            Assert.Equal(keptKey, list.Any(c => c.certificat.Thumbprint == signer.Thumbprint && c.certificatNeidentificat));
        }
        finally
        {
            store.Open(OpenFlags.ReadWrite);
            store.Remove(signer);
            store.Remove(local);
            store.Close();
        }
    }
}
