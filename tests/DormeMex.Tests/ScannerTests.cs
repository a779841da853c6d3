/*
 * Tests readDateDocument, which returns a JSON object with the codeline fields under "gemalto" and
 * the OCR text and parsed address fields beside them. PlaceDocument writes a codeline file and a
 * rendered page image into the test folder, then points MMM_READER_DOCUMENT at it. Address parsing
 * runs only for a Romanian identity card with OCR switched on. Otherwise the OCR fields are empty
 * strings. Dispose clears the variable, because it is shared by the whole process.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DormeMex;
using Newtonsoft.Json.Linq;
using Xunit;

// readDateDocument on the scanner stand-in (stubs/MMM.Readers): the document on the scanner is
// the folder in MMM_READER_DOCUMENT, which each test makes. OCR runs on Debian's Tesseract.
public class ScannerTests : IDisposable
{
    /// <summary>
    /// Passed as the first argument of readDateDocument.
    /// </summary>
    private const string Tessdata = "/usr/share/tesseract-ocr/5/tessdata";
    private readonly GarnovanLibrary library = new GarnovanLibrary();
    private readonly string folder = Path.Combine(Path.GetTempPath(), "dormemex-scan-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MMM_READER_DOCUMENT", null);
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    private void PlaceDocument(string docType, string issuingState)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "codeline.txt"), "DocType=" + docType + "\nIssuingState=" + issuingState + "\n");
        // A white 1400×900 page. The header sits at the top left, and the address lines sit lower
        // and to the right.
        using (Bitmap page = new Bitmap(1400, 900))
        using (Graphics graphics = Graphics.FromImage(page))
        using (Font font = new Font(FontFamily.GenericSansSerif, 34, GraphicsUnit.Pixel))
        {
            graphics.Clear(Color.White);
            graphics.DrawString("ROMANIA CARTE DE IDENTITATE", font, Brushes.Black, 40, 60);
            graphics.DrawString("Domiciliu", font, Brushes.Black, 540, 290);
            graphics.DrawString("Jud.BV Mun.Brasov", font, Brushes.Black, 540, 340);
            graphics.DrawString("Str.Republicii nr.12", font, Brushes.Black, 540, 390);
            page.Save(Path.Combine(folder, "image.png"), ImageFormat.Png);
        }
        Environment.SetEnvironmentVariable("MMM_READER_DOCUMENT", folder);
    }

    [Fact]
    public void RomanianIdentityCardIsReadWithOcr()
    {
        PlaceDocument("P<ROU IDENTITY CARD", "ROU");
        // "Jud.BV" gives the judet BV, "Mun.Brasov" gives the uppercase localitate, and the street
        // line is uppercased whole. The OCR text leaves out the header, so the OCR covers only
        // part of the page.
        JObject read = JObject.Parse(library.readDateDocument(Tessdata, true));
        Assert.Equal("BV", (string)read["judet"]);
        Assert.Equal("BRASOV", (string)read["localitate"]);
        Assert.Equal("STR.REPUBLICII NR.12", (string)read["adresa"]);
        Assert.Contains("Jud.BV", (string)read["tesseract"]);
        Assert.DoesNotContain("ROMANIA", (string)read["tesseract"]);
        Assert.Equal("ROU", (string)read["gemalto"]["IssuingState"]);
    }

    [Fact]
    public void OcrOffOrAnotherDocumentGivesTheCodelineOnly()
    {
        // Without the "P<ROU" prefix on DocType, the document is not read as the Romanian card,
        // even with OCR on.
        PlaceDocument("IDENTITY CARD", "ROU");
        JObject read = JObject.Parse(library.readDateDocument(Tessdata, false));
        Assert.Equal("IDENTITY CARD", (string)read["gemalto"]["DocType"]);
        Assert.Equal("", (string)read["tesseract"]);
        Assert.Equal("", (string)read["judet"]);

        PlaceDocument("PASSPORT", "ROU");
        read = JObject.Parse(library.readDateDocument(Tessdata, true));
        Assert.Equal("PASSPORT", (string)read["gemalto"]["DocType"]);
        Assert.Equal("", (string)read["tesseract"]);
        Assert.Equal("", (string)read["adresa"]);
    }

    [Fact]
    public void NoDocumentOnTheScanner()
    {
        // The folder is not created, so the read fails with an error string instead of throwing.
        Environment.SetEnvironmentVariable("MMM_READER_DOCUMENT", folder);
        Assert.StartsWith("Err DLL - Citirea documentului a esuat: ", library.readDateDocument(Tessdata, true));

        // The failed read released the scanner, so the next read can take it.
        PlaceDocument("IDENTITY CARD", "ROU");
        Assert.Equal("ROU", (string)JObject.Parse(library.readDateDocument(Tessdata, false))["gemalto"]["IssuingState"]);
    }
}
