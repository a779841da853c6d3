using System;
using System.Drawing;
using Tesseract;

namespace DormeMex
{
    class ImageRecognition
    {
        public static String getDateImagine(Bitmap bmp, string pathTessdata)
        {
            // An empty path falls back to the fixed tessdata folder; the "ron" language data must
            // exist in whichever folder is used.
            if (pathTessdata.Length == 0)
                pathTessdata = @"C:\tessdata";

            // A new engine is created on every call and disposed with its page.
            using (var engine = new TesseractEngine(pathTessdata, "ron", EngineMode.Default))
            using (var page = engine.Process(bmp, PageSegMode.Auto))
            {
                return page.GetText();
            }
        }
    }
}
