/*
 * Static helpers for a wider program: they parse date strings, turn SOAP objects into XML or JSON
 * and back, flatten Excel sheets and XML tables into delimited text, call HTTP endpoints with a
 * bearer token or an automatically chosen client certificate, download an archive, validate XML
 * against an XSD, hash text, and let the user pick a signing certificate. Many of them report
 * failure by returning a string that starts with an error prefix such as "Err DLL" instead of
 * throwing, so callers must test the returned text. The helpers link in only a few places. XML to
 * CSV goes through XmlToDataTable, and the xlsx reader uses CellReferenceToIndex and GetCellValue.
 * The download relies on IsValidJson, and the certificate dialog runs GetCertificateList on its
 * own STA thread.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.Xml.Xsl;
using System.Globalization;
using System.Threading;
using System.Windows;

namespace DormeMex
{
    public class Utils
    {
        /// <summary>
        /// The format is chosen from the separators present. A dot selects dd.MM.yyyy, a dash
        /// selects dd-MM-yyyy, and anything else is read as eight digits in yyyyMMdd. ParseExact
        /// throws FormatException when the text does not match the chosen pattern, and this method
        /// does not catch it.
        /// </summary>
        public static DateTime getDateTimeFromString(string dateString)
        {
            // Curly braces are removed first, so a value wrapped in braces parses the same as the
            // bare text.
            string cleanedDateString = dateString.Replace("{", "").Replace("}", "");
            DateTime dateTime = new DateTime();
            // Diverse seturi de date
            if (cleanedDateString.Contains("."))
                dateTime = DateTime.ParseExact(cleanedDateString, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            else
            {
                // This test looks at the string before the braces were removed. Braces hold no
                // dash, so the outcome is the same either way.
                if (dateString.Contains("-"))
                    dateTime = DateTime.ParseExact(cleanedDateString, "dd-MM-yyyy", CultureInfo.InvariantCulture);
                else
                {
                    // Reached when neither separator appears. The text must then be exactly eight
                    // digits, with the year first.
                    dateTime = DateTime.ParseExact(cleanedDateString, "yyyyMMdd", CultureInfo.InvariantCulture);
                }
            }

            return dateTime;
        }

        /// <summary>
        /// Serializes any object XmlSerializer can handle into XML in memory and decodes the bytes
        /// as UTF-8. On failure it returns an error string instead of XML, so check for the "Err
        /// DLL" prefix before use.
        /// </summary>
        public static string getXMLFromSOAP(object response)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(response.GetType());
                MemoryStream memoryStream = new MemoryStream();
                serializer.Serialize(memoryStream, response);
                return System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            catch (Exception e)
            {
                return "Err DLL - metoda getXMLFromSOAP - " + e.Message.ToString();
            }
        }

        /// <summary>
        /// Inverse of getXMLFromSOAP: the string is encoded to UTF-8 bytes and deserialized as T.
        /// Unlike the neighbouring helpers it throws, and the new Exception carries only the
        /// original message text.
        /// </summary>
        public static T getObjectFromXML<T>(string xml)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                {
                    return (T)serializer.Deserialize(memoryStream);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Err DLL - metoda getObjectFromXML - " + e.Message);
            }
        }

        public static string getJsonFromSoapXML(string soapXML)
        {
            try
            {
                // The target type is fixed to YieldPlanet.GetOrdersResponse, so only XML of that
                // shape deserializes. The resulting object is then handed to getJSONFromSOAP.
                var response = getObjectFromXML<YieldPlanet.GetOrdersResponse>(soapXML);
                return Utils.getJSONFromSOAP(response);
            }
            catch (Exception e)
            {
                throw new Exception("Err DLL - metoda getObjectFromXML - " + e.Message);
            }
        }

        /// <summary>
        /// Uses Json.NET with default settings. A serialization failure comes back as an error
        /// string, not an exception.
        /// </summary>
        public static string getJSONFromSOAP(object response)
        {
            try
            {
                return JsonConvert.SerializeObject(response);
            }
            catch (Exception e)
            {
                return "Err DLL - metoda getJSONFromSOAP - " + e.Message.ToString();
            }
        }

        /// <summary>
        /// The list is expected to hold the request at index 0 and the response at index 1. An
        /// empty list makes the indexer throw, and the catch turns that into an error string, so
        /// the returned object may be a string rather than the request.
        /// </summary>
        public static object getSoapRequest(List<object> reqResLst)
        {
            try
            {
                return reqResLst[0];
            }
            catch (Exception e)
            {
                return "Err DLL - metoda getSoapRequest - " + e.Message.ToString();
            }
        }

        public static object getSoapResponse(List<object> reqResLst)
        {
            try
            {
                // Index 1 needs at least two entries. With only one entry, the error string is
                // returned instead.
                return reqResLst[1];
            }
            catch (Exception e)
            {
                return "Err DLL - metoda getSoapResponse - " + e.Message.ToString();
            }
        }


        /// <summary>
        /// Converts the letter part of a reference such as "AB12" to a zero-based column number and
        /// stops at the first digit. Each new letter shifts the previous result as a base-26 digit
        /// offset by one. "A" gives 0 and "Z" gives 25, "AA" gives (0+1)*26+0 = 26, and "AB" gives
        /// 27. A reference with no letters leaves -1.
        /// </summary>
        static private int CellReferenceToIndex(Cell cell)
        {
            int index = -1;
            // Upper-casing keeps ch - 'A' in the range 0 to 25 even for lower-case references.
            string reference = cell.CellReference.ToString().ToUpper();
            foreach (char ch in reference)
            {
                if (Char.IsLetter(ch))
                {
                    int value = ch - 'A';
                    index = (index == -1) ? value : ((index + 1) * 26) + value;
                }
                else
                    return index;
            }
            return index;
        }
        /// <summary>
        /// A shared-string cell holds an index into the workbook's shared string table, so a stored
        /// "3" resolves to the text of the fourth item. Every other cell type returns the raw
        /// stored text. A null cell or a cell with no value gives the empty string.
        /// </summary>
        static public string GetCellValue(SpreadsheetDocument document, Cell cell)
        {
            SharedStringTablePart stringTablePart = document.WorkbookPart.SharedStringTablePart;
            if (cell == null || cell.CellValue == null) return "";

            string value = cell.CellValue.InnerXml;

            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
            {
                return stringTablePart.SharedStringTable.ChildElements[Int32.Parse(value)].InnerText;
            }
            else
            {
                return value;
            }
        }

        // Citeste fisierul .xlsx si preia toate campurile si liniile si le transforma in delimitator pentru parsare ulterioara
        public static string ConvertXlsxToCsvTxt(string SourceXlsxName, char delimitator)
        {
            string result = "";
            try
            {
                StringBuilder output = new StringBuilder();
                // The file is opened read-only. The using block releases it even when the catch
                // below handles an exception.
                using (SpreadsheetDocument document = SpreadsheetDocument.Open(SourceXlsxName, false))
                {
                    // Every sheet is written in workbook order into the same output, one text line
                    // per row, with nothing marking where one sheet ends.
                    foreach (Sheet sheet in document.WorkbookPart.Workbook.Descendants<Sheet>())
                    {
                        WorksheetPart worksheetPart = (WorksheetPart)document.WorkbookPart.GetPartById(sheet.Id);
                        Worksheet workSheet = worksheetPart.Worksheet;
                        // First() throws if the workbook has no shared string part. That exception
                        // reaches the catch, and the whole call returns an error string.
                        SharedStringTablePart shareStringPart = document.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First();
                        SharedStringItem[] items = shareStringPart.SharedStringTable.Elements<SharedStringItem>().ToArray();

                        foreach (Row row in workSheet.Descendants<Row>())
                        {
                            StringBuilder rowTxt = new StringBuilder();
                            // Starts at -1 so that a row whose first cell is column A (index 0)
                            // gets no padding.
                            int currentCellIndex = -1;
                            for (int i = 0; i < row.Descendants<Cell>().Count(); i++)
                            {
                                Cell cell = row.Descendants<Cell>().ElementAt(i);
                                int actualCellIndex = CellReferenceToIndex(cell);

                                // Rows omit cells that were never written, so a jump in column
                                // index is filled with empty fields to keep columns aligned.
                                // Example: after B (1) the next cell is E (4), so the gap is 3 and
                                // the inner loop appends two empty fields for C and D.
                                if (actualCellIndex - currentCellIndex > 1)
                                {
                                    for (int j = 1; j < (actualCellIndex - currentCellIndex); j++)
                                    {
                                        // Formats an empty value followed by the delimiter, which
                                        // appends just the delimiter.
                                        rowTxt.Append(String.Format($"{{0}}{delimitator.ToString()}", ""));
                                    }
                                }
                                currentCellIndex = actualCellIndex;
                                string value = GetCellValue(document, cell);
                                // Each value is trimmed and followed by a delimiter. No quoting or
                                // escaping is applied, so a value that contains the delimiter
                                // splits into extra fields.
                                rowTxt.Append(String.Format($"{{0}}{delimitator.ToString()}", value.Trim()));
                            }
                            // TrimEnd drops the trailing delimiter and also any run of trailing
                            // empty fields, so rows can have different field counts.
                            output.AppendLine(rowTxt.ToString().TrimEnd(delimitator));
                        }
                    }
                }
                result = output.ToString();
            }
            catch (Exception ex)
            {
                return "Err DLL - " + ex.Message;
            }

            return result;
        }

        // preia din xlsx pe baza de delimitator si conform worksheet
        public static string ConvertExcelToCsv(string excelFilePath, char delimitator, string replaceEnter, int worksheetNumber = 1)
        {
            // When the path does not exist, returns an error string before any provider is loaded.
            if (!File.Exists(excelFilePath)) return "Err DLL - Fisierul dat ca parametru de intrare nu exista!";

            // Reads through the ACE OLE DB provider, which has to be installed. HDR=NO makes the
            // first sheet row ordinary data instead of column names. IMEX=1 tells the driver to
            // read mixed-type columns as text.
            string connString = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={excelFilePath};Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO\"";

            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                DataTable dataTable = new DataTable();
                try
                {
                    conn.Open();
                    // The schema table lists the workbook's tables, and worksheetNumber is
                    // one-based. So 1 picks the first row, and a number above the row count
                    // returns an error string. A value of 0 or less gives an invalid row index and
                    // ends in the catch.
                    DataTable worksheets = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    if (worksheets.Rows.Count < worksheetNumber) return "Err DLL - Worksheet-ul cautat nu exista in document!";
                    // Single quotes are stripped because the provider quotes sheet names that
                    // contain spaces, so 'My Sheet$' becomes My Sheet$.
                    string worksheet = worksheets.Rows[worksheetNumber - 1]["table_name"].ToString().Replace("'", "");

                    if (worksheet.Length > 0)
                    {
                        // Sheet names in OLE DB queries end in '$', so one is appended when the
                        // name lacks it: Sheet1 becomes Sheet1$.
                        char lastChar = worksheet[worksheet.Length - 1];
                        if (lastChar != '$') worksheet += "$";
                    }

                    string query = $"select * from [{worksheet}]";
                    OleDbDataAdapter adapter = new OleDbDataAdapter(query, conn);
                    adapter.Fill(dataTable);
                }
                catch (Exception ex)
                {
                    return "Err DLL - " + ex.Message;
                }
                finally
                {
                    // Runs on both paths. The DataTable stays usable after the connection closes
                    // because the adapter has already copied the rows into it.
                    conn.Close();
                }

                StringBuilder stringBuilder = new StringBuilder();

                foreach (DataRow row in dataTable.Rows)
                {
                    // The delimiter goes before every column except the first, so a row of three
                    // values gets two delimiters and no trailing one.
                    bool firstColumn = true;
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (!firstColumn)
                        {
                            stringBuilder.Append(delimitator);
                        }
                        else
                        {
                            firstColumn = false;
                        }

                        // Double quotes inside a value are doubled, but the field itself is not
                        // wrapped in quotes.
                        string field = row[column.ColumnName].ToString().Replace("\"", "\"\"");
                        // Opțional, înlocuiește ENTER cu un șir anume
                        if (!String.IsNullOrEmpty(replaceEnter)) field = field.Replace("\n", replaceEnter);

                        // Only "\n" is replaced above, so a Windows line break leaves its "\r" in
                        // the field.
                        stringBuilder.Append($"{field}");
                    }

                    // Every row ends with Environment.NewLine, the last one included.
                    stringBuilder.AppendLine("");
                }

                return stringBuilder.ToString();
            }
        }

        // Citeste fisierul XML si transforma in csv randurile tabelei cu numele tag-ului dat
        public static string xmlToCsv(string path, string tag)
        {
            // The whole file is read into memory and parsed. Nothing is caught here, so an
            // unreadable file or malformed XML throws to the caller.
            string xmlString = File.ReadAllText(path);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            XmlNode newNode = xmlDoc.DocumentElement;
            // The root element is passed on, so the DataSet infers its tables from the entire
            // document.
            return extractXmlToCSV(newNode, tag);
        }

        /// <summary>
        /// Builds a DataSet from the node and keeps only tables whose name equals nodename. For
        /// each, it writes one header line of column names, then one line per row.
        /// </summary>
        public static string extractXmlToCSV(XmlNode newNode, string nodename)
        {
            var stringBuilder = new StringBuilder();
            using (var ds = XmlToDataTable(newNode))
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    // When elements are nested, the inferred schema adds relation columns ending
                    // in _Id, and these appear in the output like any other column.
                    System.Data.DataTable table = ds.Tables[i];

                    if (table.TableName == nodename)
                    {
                        // Column names are joined with commas and left unquoted.
                        var columnNames = table.Columns.Cast<System.Data.DataColumn>().Select(column => column.ColumnName);
                        stringBuilder.AppendLine(string.Join(",", columnNames));

                        foreach (System.Data.DataRow row in table.Rows)
                        {
                            // Every field is wrapped in double quotes and inner quotes are
                            // doubled, so a value a"b is written as "a""b".
                            var fields = row.ItemArray.Select(field => ("\"" + field.ToString().Replace("\"", "\"\"") + "\""));
                            stringBuilder.AppendLine(string.Join(",", fields));
                        }
                    }
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Sends one HTTP request and returns the response body as text, whatever the status code.
        /// metodaHttp must be exactly "POST" or "GET" (case-sensitive), and any other value returns
        /// the empty string. With a token the client sends a Bearer header and no certificate.
        /// Without one, the handler is set to supply client certificates automatically.
        /// </summary>
        public static string callApiCertificatANAF(string link, string body, string metodaHttp, string tokenAuth, string contentType)
        {
            try
            {
                if (metodaHttp.Equals("POST"))
                {
                    if (!String.IsNullOrEmpty(tokenAuth))
                    {
                        using (HttpClient httpClient = new HttpClient())
                        {
                            // Setarea token-ului de auth daca exista
                            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokenAuth);

                            // Pregatire body-ul cu date si tipul de continut
                            StringContent singleContent = new StringContent(body);
                            if (!String.IsNullOrEmpty(contentType))
                            {
                                singleContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                            }

                            // Blocking on .Result makes the call synchronous. Failures inside the
                            // task surface as AggregateException, which the first catch handles.
                            HttpResponseMessage response = httpClient.PostAsync(link, singleContent).Result;

                            // Capteaza raspuns pentru request aynsc
                            var result = response.Content.ReadAsStringAsync();
                            // The body is returned even for error statuses, so callers see the
                            // server's message instead of an exception.
                            return result.Result;
                        }
                    }
                    else
                    {
                        var handler = new HttpClientHandler();
                        // Lets the handler offer available client certificates during the TLS
                        // handshake. This is how the call authenticates when no token is given.
                        handler.ClientCertificateOptions = ClientCertificateOption.Automatic;
                        using (HttpClient httpClient = new HttpClient(handler))
                        {
                            StringContent singleContent = new StringContent(body);
                            if (!String.IsNullOrEmpty(contentType))
                            {
                                singleContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                            }

                            HttpResponseMessage response = httpClient.PostAsync(link, singleContent).Result;

                            // Capteaza raspuns pentru request sincron
                            var result = response.Content.ReadAsStringAsync();
                            return result.Result;
                        }
                    }
                }
                else if(metodaHttp.Equals("GET"))
                {
                    if (!String.IsNullOrEmpty(tokenAuth))
                    {
                        using (HttpClient httpClient = new HttpClient())
                        {
                            // Setarea token-ului de auth daca exista
                            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokenAuth);

                            // Pregatire body-ul cu date si tipul de continut
                            StringContent singleContent = new StringContent(body);
                            if (!String.IsNullOrEmpty(contentType))
                            {
                                singleContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                            }

                            HttpResponseMessage response = httpClient.GetAsync(link).Result;

                            // Capteaza raspuns pentru request aynsc
                            var result = response.Content.ReadAsStringAsync();
                            return result.Result;
                        }
                    }
                    else
                    {
                        var handler = new HttpClientHandler();
                        handler.ClientCertificateOptions = ClientCertificateOption.Automatic;
                        using (HttpClient httpClient = new HttpClient(handler))
                        {
                            StringContent singleContent = new StringContent(body);
                            if (!String.IsNullOrEmpty(contentType))
                            {
                                singleContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                            }

                            HttpResponseMessage response = httpClient.GetAsync(link).Result;

                            // Capteaza raspuns pentru request sincron
                            var result = response.Content.ReadAsStringAsync();
                            return result.Result;
                        }
                    }
                }

                // Reached for any method other than the two exact strings, for example "post" in
                // lower case.
                return "";
            }
            catch (AggregateException ex)
            {
                // Each inner exception message goes on its own line after the "err-" prefix. This
                // prefix differs from the "Err DLL" one used by the general catch below.
                StringBuilder erori = new StringBuilder();
                foreach (var exception in ex.InnerExceptions)
                {
                    erori.AppendLine(exception.Message);
                }

                return "err-" + erori.ToString();
            }
            catch (Exception e)
            {
                return "Err DLL - metoda callApiCertificatANAF - " + e.Message.ToString();
            }
        }

        /// <summary>
        /// Runs a cheap check for an object or array shape before parsing with Json.NET. Null or
        /// whitespace input is rejected, and so is a bare JSON scalar such as "42" or "true".
        /// </summary>
        public static bool IsValidJson(string strInput)
        {
            if (string.IsNullOrWhiteSpace(strInput))
            {
                return false;
            }

            strInput = strInput.Trim();
            // Example: " {"a":1} " passes after Trim, while "{broken" reaches the parse and fails
            // there.
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) ||
                (strInput.StartsWith("[") && strInput.EndsWith("]")))
            {
                try
                {
                    // Încearcă să parsezi string-ul ca JSON
                    JToken.Parse(strInput);

                    return true;
                }
                catch (JsonReaderException)
                {
                    // Dacă parsarea eșuează cu o eroare de citire JSON, înseamnă că string-ul nu este JSON valid
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The request URL is link followed directly by id_incarcare, so link must end where the id
        /// begins. A JSON body is treated as a server message and returned unchanged. Any other
        /// body is saved as "&lt;caleDownload&gt;\&lt;id&gt;.zip" when the status is a success, else the
        /// status comes back as the error string.
        /// </summary>
        public static string downloadFileEfactura(string link, string id_incarcare, string caleDownload, string tokenAuth)
        {
            try
            { 
                // metoda HTTP = GET
                var handler = new HttpClientHandler();
                // The handler may supply a client certificate, and the Bearer header is added only
                // when a token is present, so either or both can authenticate the call.
                handler.ClientCertificateOptions = ClientCertificateOption.Automatic;
                using (HttpClient httpClient = new HttpClient(handler))
                {
                    // Setarea token-ului de auth daca exista
                    if (!String.IsNullOrEmpty(tokenAuth))
                    {
                        httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokenAuth);
                    }

                    // Plain concatenation: a link ending in "id=" plus id "123" requests a URL
                    // ending in "id=123".
                    HttpResponseMessage response = httpClient.GetAsync(link + id_incarcare).Result;

                    // Capteaza raspuns pentru request async
                    var bytes = response.Content.ReadAsByteArrayAsync();
                    // The body is read both as bytes and as text, which is possible because the
                    // content is buffered. The text decides the JSON check and is what a JSON reply
                    // returns.
                    var text = response.Content.ReadAsStringAsync().Result;

                    // Salvare fisier cu extensie ZIP; a body from an error status is no archive.
                    if(!IsValidJson(text))
                    {
                        // Throws HttpRequestException for a non-success status before anything is
                        // written to disk. The outer catch then formats the error.
                        response.EnsureSuccessStatusCode();
                        // With caleDownload "C:\out" and id "123" the file is "C:\out\123.zip".
                        // WriteAllBytes overwrites an existing file of that name.
                        string fileZipDownload = caleDownload + "\\" + id_incarcare + ".zip";
                        File.WriteAllBytes(fileZipDownload, bytes.Result);
                        return "Success - " + fileZipDownload;
                    }

                    return text;
                }
            }
            catch (Exception e)
            {
                return "Err DLL - metoda downloadFileEfactura - " + e.Message;
            }
        }

        /// <summary>
        /// Parses the text, adds the XSD under the target namespace declared in the schema file,
        /// and validates the whole document. With no event handler, Validate throws on the first
        /// schema error, so only that message comes back after the "err-dll-" prefix. Parse errors
        /// and an unreadable XSD land in the same catch.
        /// </summary>
        public static string ValidateXmlUsingXsd(string xmlContent, string xsdPath)
        {
            XmlDocument document = new XmlDocument();

            //Metoda de validare continut XML cu XSD
            try
            {
                document.LoadXml(xmlContent);
                document.Schemas.Add(null, xsdPath);
                document.Validate(null);
            }
            catch (Exception ex)
            {
                return "err-dll-" + ex.Message;
            }

            return "Success";
        }

        /// <summary>
        /// The DataSet starts with no schema, so ReadXml infers tables and columns from the node's
        /// structure. The caller owns the returned DataSet, and extractXmlToCSV disposes it with
        /// using.
        /// </summary>
        public static System.Data.DataSet XmlToDataTable(XmlNode newNode)
        {
            var ds = new System.Data.DataSet();
            ds.ReadXml(new XmlNodeReader(newNode));
            return ds;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the input and writes each of the 32 digest bytes as two
        /// lower-case hex digits, giving a 64-character string.
        /// </summary>
        public static string GetSHA256Hash(string input)
        {
            using (SHA256 sha256Hash = SHA256.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = sha256Hash.ComputeHash(inputBytes);

                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    builder.Append(hashBytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Scans the current user's personal store and returns each certificate that has a private
        /// key and whose issuer is not on the skip list below. Any failure is swallowed, including
        /// a store that does not exist under OpenExistingOnly. The list gathered so far is then
        /// returned, possibly empty.
        /// </summary>
        public static List<CertificatDigital> GetCertificateList()
        {
            var chosenCerts = new List<CertificatDigital>();
            X509Store store = null;
            try
            {
                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

                store.Open(OpenFlags.OpenExistingOnly);

                RSACryptoServiceProvider rsaProvider = null;

                var eHardware = true;
                foreach (var cert in store.Certificates)
                {
                    bool neidentificat = false;
                    // The two issuer names are compared case-insensitively and must match exactly.
                    // The two substring checks are case-sensitive.
                    if (cert.Issuer.ToLower() == "cn=localhost" ||
                        cert.Issuer.ToLower() == "cn=me" ||
                        cert.Issuer.Contains("DO_NOT_TRUST") ||
                        cert.Issuer.Contains("Code Signing"))
                    {
                        continue;
                    }

                    var validCert = false;
                    if (cert.HasPrivateKey)
                    {
                        try
                        {
                            rsaProvider = null;
                            try
                            {
                                // The getter or the cast throws when the key cannot be presented
                                // as an RSACryptoServiceProvider. The empty catch leaves
                                // rsaProvider null, so the certificate is recorded as not
                                // hardware-backed.
                                rsaProvider = (RSACryptoServiceProvider)cert.PrivateKey;
                            }
                            catch (Exception)
                            {
                            }

                            // eHardware is true only for hardware-backed keys, and neidentificat is set
                            // for all others. Both kinds are still added to the list.
                            if (rsaProvider != null && rsaProvider.CspKeyContainerInfo.HardwareDevice)
                            {
                                validCert = true;
                                eHardware = true;
                            }
                            else
                            {
                                neidentificat = true;
                                validCert = true;
                                eHardware = false;
                            }
                            if (validCert)
                            {
                                chosenCerts.Add(new CertificatDigital(cert, eHardware, neidentificat));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether or not the scan failed. The null-conditional covers a failure in
                // the store constructor.
                store?.Close();
            }
            return chosenCerts;
        }

        /// <summary>
        /// Runs the selection on a new STA thread because WPF windows need one, and Join blocks the
        /// caller until that thread ends. Results leave the thread through captured local
        /// variables. An empty certificate list gives a failure message, and closing the list
        /// without a choice gives another. Otherwise the PIN form is shown and the helper's outcome
        /// becomes the result.
        /// </summary>
        public static SelectCertificatResult selectCertificat()
        {
            CertificatDigital certificatSelectat = null;
            SelectCertificatResult selectCertificatResult = null;
            TaskResult taskResult = null;
            Thread thread = new Thread(() =>
            {
                var listaCertificateSoft = GetCertificateList();

                if (listaCertificateSoft.Count == 0)
                {
                    selectCertificatResult = new SelectCertificatResult(false, "Nu a fost identificat un certificat valid. Verificati ca semnatura electronica sa fie introdusa in portul USB!", certificatSelectat);
                }
                else
                {
                    var selectCertificate = new DormeMex.Forms.CertificateSelection(listaCertificateSoft);
                    selectCertificate.ShowDialog();
                    certificatSelectat = selectCertificate.certificatSelectat;

                    if (certificatSelectat != null)
                    {
                        var pinForm = new DormeMex.Forms.GetCertificatePin();
                        pinForm.ShowDialog();

                        // The PIN is read from the form only after ShowDialog returns. Success and
                        // message are copied straight from the helper's TaskResult.
                        taskResult = CertificatePinHelper.SetPinForPrivateKey(certificatSelectat.certificat, pinForm.password);
                        selectCertificatResult = new SelectCertificatResult(taskResult.Success, taskResult.Message, certificatSelectat);
                    }
                    else
                    {
                        selectCertificatResult = new SelectCertificatResult(false, "Nu s-a selectat un certificat!", certificatSelectat);
                    }
                }
            });

            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join makes the method synchronous, so the result variable is read only after the
            // thread has finished assigning it.
            thread.Join();

            return selectCertificatResult;
        }
    }
}
