/*
 * Tests FileUploadSFTP against a local SSH server by uploading a file and reading it back from the
 * target folder on the same machine. Every failure comes back as a string; "succes" is the only
 * success value. The port defaults to 2222 when SFTP_PORT is unset, and the other settings are
 * null when their variables are unset.
 */
using System;
using System.IO;
using DormeMex;
using Xunit;

// FileUploadSFTP against the OpenSSH server that test.sh starts on this machine (SFTP_PORT, with
// the account SFTP_USER / SFTP_PASSWORD and the folder SFTP_DIR).
public class SftpTests
{
    private readonly GarnovanLibrary library = new GarnovanLibrary();
    private readonly int port = int.Parse(Environment.GetEnvironmentVariable("SFTP_PORT") ?? "2222");
    private readonly string user = Environment.GetEnvironmentVariable("SFTP_USER");
    private readonly string password = Environment.GetEnvironmentVariable("SFTP_PASSWORD");
    private readonly string target = Environment.GetEnvironmentVariable("SFTP_DIR");

    [Fact]
    public void FileArrivesInTheTargetFolder()
    {
        string local = Path.Combine(Path.GetTempPath(), "factura-" + Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(local, "<Invoice>42</Invoice>");
        try
        {
            // Because the server runs on this machine, the test can read the uploaded file
            // straight from the target path.
            Assert.Equal("succes", library.FileUploadSFTP(local, "localhost", port, user, password, target));
            string arrived = Path.Combine(target, Path.GetFileName(local));
            Assert.Equal("<Invoice>42</Invoice>", File.ReadAllText(arrived));
            File.Delete(arrived);
        }
        finally
        {
            File.Delete(local);
        }
    }

    [Fact]
    public void FailuresComeBackAsText()
    {
        string missing = Path.Combine(Path.GetTempPath(), "no-such-file.xml");
        // For a missing local file, the message names the file.
        Assert.Contains("no-such-file.xml", library.FileUploadSFTP(missing, "localhost", port, user, password, target));

        string local = Path.GetTempFileName();
        try
        {
            string wrongPassword = library.FileUploadSFTP(local, "localhost", port, user, "wrong", target);
            Assert.NotEqual("succes", wrongPassword);
            // A wrong password gives a message containing "Permission denied".
            Assert.Contains("Permission denied", wrongPassword);

            // known_hosts lists this server's key for [localhost]:2222 only, so under another name it is not trusted.
            Assert.NotEqual("succes", library.FileUploadSFTP(local, "127.0.0.1", port, user, password, target));
            // With the host key rejected, no file reaches the target.
            Assert.False(File.Exists(Path.Combine(target, Path.GetFileName(local))));

            // Nothing listens on port 1, and the refused connection still returns a non-empty
            // message.
            string refused = library.FileUploadSFTP(local, "localhost", 1, user, password, target);
            Assert.NotEqual("succes", refused);
            Assert.False(string.IsNullOrEmpty(refused));
        }
        finally
        {
            File.Delete(local);
        }
    }
}
