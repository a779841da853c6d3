/*
 * Reads an identity document with the MMM full-page reader and returns its data as a JSON string,
 * or an "Err DLL" text on failure. readDateDocument initialises the reader, reads a document and
 * fetches the codeline data. For a Romanian identity card, when cuOCR is set, it crops the scanned
 * image, runs OCR on it and extracts county, locality and address from the text. The reader is
 * shut down on every path once initialised. SelectCertificatResult and TaskResult are plain result
 * holders.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;

namespace DormeMex
{
    class ScannerDocumenteGemalto
    {
        public string readDateDocument(string pathTessdata, bool cuOCR)
        {
            // An empty path falls back to the default tessdata folder used by the OCR call.
            if (pathTessdata.Length == 0)
                pathTessdata = @"C:\tessdata";

            // Set only after Initialise succeeds, so a failed initialisation never reaches
            // Shutdown in the finally block.
            bool initialised = false;
            try
            {
                MMM.Readers.ErrorCode err = MMM.Readers.FullPage.Reader.Initialise(
                    (MMM.Readers.FullPage.DataDelegate)null,
                    (MMM.Readers.FullPage.EventDelegate)null,
                    (MMM.Readers.ErrorDelegate)null,
                    (MMM.Readers.FullPage.CertificateDelegate)null,
                    true,
                    false);

                if (err != MMM.Readers.ErrorCode.NO_ERROR_OCCURRED)
                {
                    return "Err DLL - Eroare la initializare: " + err.ToString();
                }
                initialised = true;

                // Effectuează citirea documentului
                err = MMM.Readers.FullPage.Reader.ReadDocument();
                if (err != MMM.Readers.ErrorCode.NO_ERROR_OCCURRED)
                {
                    return "Err DLL - Citirea documentului a esuat: " + err.ToString();
                }

                // The four fields start empty, so the JSON always carries them even when OCR is
                // skipped or finds nothing.
                dynamic raspuns = new System.Dynamic.ExpandoObject();
                raspuns.localitate = "";
                raspuns.adresa = "";
                raspuns.judet = "";
                raspuns.tesseract = "";

                object DataValue = null;

                // Citim datele documentului
                err = MMM.Readers.FullPage.Reader.GetData((MMM.Readers.FullPage.DataType)1, ref DataValue);
                if (err == MMM.Readers.ErrorCode.NO_ERROR_OCCURRED)
                {
                    MMM.Readers.CodelineData cardDataAux = (MMM.Readers.CodelineData)DataValue;
                    // When this GetData call fails, the gemalto field is never added and the JSON
                    // holds only the empty fields.
                    raspuns.gemalto = DataValue;
                    // OCR runs only for codeline data whose DocType contains "IDENTITY CARD" and
                    // whose IssuingState contains "ROU".
                    if (cuOCR && (cardDataAux.DocType.Contains("IDENTITY CARD") && (cardDataAux.IssuingState.Contains("ROU"))))
                    {
                        err = MMM.Readers.FullPage.Reader.GetData((MMM.Readers.FullPage.DataType)4, ref DataValue);

                        if (err == MMM.Readers.ErrorCode.NO_ERROR_OCCURRED)
                        {
                            // Reuses DataValue, so the value here is the one cast to Bitmap and no
                            // longer the codeline data.
                            Bitmap bmpImg = (Bitmap)DataValue;

                            // Definirea regiunii de interes (ROI) care începe la 500,250
                            Rectangle roi = new Rectangle(500, 250, 750, 550);

                            // Clona imaginii original care conține doar regiunea de interes
                            Bitmap cropped = bmpImg.Clone(roi, bmpImg.PixelFormat);

                            // If the fixed rectangle falls outside the image, Clone throws and the
                            // catch returns the error text instead.
                            string textOCR = ImageRecognition.getDateImagine(cropped, pathTessdata);
                            cropped.Dispose();
                            bmpImg.Dispose();
                            raspuns.tesseract = textOCR;

                            string[] linii = textOCR.TrimEnd('\r', '\n').Split('\n');

                            // Scans from the last line upwards and stops at the first line
                            // containing "JUD.", so the lowest such line wins; the line below it
                            // becomes the address.
                            for (int i = linii.Length - 1; i >= 0; i--)
                            {
                                linii[i] = linii[i].ToUpper();
                                if (linii[i].Contains("JUD."))
                                {
                                    if (i < linii.Length - 1) raspuns.adresa = linii[i + 1].Trim();

                                    int indexG = linii[i].IndexOf("JUD.") + 4;
                                    // Example: for "JUD.CJ MUN.DEJ", indexG is 4 and the length is
                                    // 14, so judet is "CJ".
                                    if (linii[i].Length > indexG + 1) raspuns.judet = linii[i].Substring(indexG, 2).Trim();

                                    linii[i] = linii[i].Replace("JUD.", "");

                                    if (linii[i].Contains("."))
                                    {
                                        int indexG2 = linii[i].IndexOf(".") + 1;
                                        // Continuing the example, after removing "JUD." the line
                                        // is "CJ MUN.DEJ", the first dot gives indexG2 7, and
                                        // localitate is "DEJ"; at least two characters must follow
                                        // the dot.
                                        if (linii[i].Length > indexG2 + 1) raspuns.localitate = linii[i].Substring(indexG2).Trim();
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }

                string json = JsonConvert.SerializeObject(raspuns);
                return json;
            }
            catch (Exception ex)
            {
                // Any exception, including ones from the reader, cropping or OCR, is returned as
                // text with its message appended.
                string raspuns = "Err DLL - Citirea documentului a esuat. Asigurati-va ca documentul a fost plasat corect in scanner. ";
                raspuns += "In caz ca aceasta eroare persista. Contactati un administrator al sistemului. Este posibil ca scanner-ul sa nu fie configurat/instalat corect.";
                raspuns += "\n" + ex.Message;
                return raspuns;
            }
            finally
            {
                // Every path after a successful Initialise, errors included, releases the reader.
                if (initialised)
                    MMM.Readers.FullPage.Reader.Shutdown();
            }
        }
    }
    /// <summary>
    /// Bundles the selection outcome, a message and the chosen certificate, all set through the
    /// single constructor.
    /// </summary>
    public class SelectCertificatResult
    {
        public CertificatDigital certificatSelectat;
        public bool success = false;
        public string message = "";

        public SelectCertificatResult(bool success, string message, CertificatDigital certificatSelectat)
        {
            this.success = success;
            this.message = message;
            this.certificatSelectat = certificatSelectat;
        }
    }

    public class TaskResult
    {
        /// <summary>
        /// The parameterless and message constructors leave Success false; the bool constructor
        /// leaves Message as an empty string.
        /// </summary>
        public TaskResult(): this("") { }
        public string Message { get; set; } = "";
        public TaskResult(string message)
        {
            Message = message;
            Success = false;
        }
        public TaskResult(bool success) => Success = success;
        public bool Success { get; set; }
        public object ExtraData { get; set; }
        public byte[] ByteData{ get; set; }
    }
}
