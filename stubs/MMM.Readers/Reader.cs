// Stand-in for the document scanner's SDK (MMM.Readers): a device that can't be had here.
// The document "placed on the scanner" is the folder named by the environment variable
// MMM_READER_DOCUMENT, holding codeline.txt (lines DocType=... and IssuingState=...) and
// image.png (the page).
using System;
using System.Drawing;
using System.IO;

namespace MMM.Readers
{
    public enum ErrorCode
    {
        NO_ERROR_OCCURRED = 0,
        NOT_INITIALISED = 1,
        NO_DOCUMENT = 2,
        NO_DATA = 3,
        ALREADY_INITIALISED = 4
    }

    public delegate void ErrorDelegate(ErrorCode code, string message);

    public class CodelineData
    {
        public string DocType { get; set; } = "";
        public string IssuingState { get; set; } = "";
    }
}

namespace MMM.Readers.FullPage
{
    public enum DataType
    {
        Codeline = 1,
        PageImage = 4
    }

    public delegate void DataDelegate(DataType dataType, object data);
    public delegate void EventDelegate(int eventCode);
    public delegate void CertificateDelegate(string certificateName);

    public static class Reader
    {
        private static bool initialised;
        private static CodelineData codeline;
        private static Bitmap page;

        public static ErrorCode Initialise(DataDelegate dataCallback, EventDelegate eventCallback, ErrorDelegate errorCallback,
            CertificateDelegate certificateCallback, bool processMessages, bool threaded)
        {
            // The device is held from Initialise to Shutdown, as a real reader is.
            if (initialised)
                return ErrorCode.ALREADY_INITIALISED;
            initialised = true;
            return ErrorCode.NO_ERROR_OCCURRED;
        }

        public static ErrorCode ReadDocument()
        {
            if (!initialised)
                return ErrorCode.NOT_INITIALISED;
            string folder = Environment.GetEnvironmentVariable("MMM_READER_DOCUMENT");
            if (string.IsNullOrEmpty(folder) || !File.Exists(Path.Combine(folder, "codeline.txt")) || !File.Exists(Path.Combine(folder, "image.png")))
                return ErrorCode.NO_DOCUMENT;

            codeline = new CodelineData();
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "codeline.txt")))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (key == "DocType") codeline.DocType = value;
                else if (key == "IssuingState") codeline.IssuingState = value;
            }
            using (Image image = Image.FromFile(Path.Combine(folder, "image.png")))
                page = new Bitmap(image);
            return ErrorCode.NO_ERROR_OCCURRED;
        }

        public static ErrorCode GetData(DataType dataType, ref object dataValue)
        {
            if (dataType == DataType.Codeline && codeline != null)
                dataValue = codeline;
            else if (dataType == DataType.PageImage && page != null)
                dataValue = page;
            else
                return ErrorCode.NO_DATA;
            return ErrorCode.NO_ERROR_OCCURRED;
        }

        public static void Shutdown()
        {
            initialised = false;
            codeline = null;
            page = null;
        }
    }
}
