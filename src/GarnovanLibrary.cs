/*
 * Gathers hashing helpers, an SFTP upload, XML and spreadsheet conversion and many thin wrappers
 * into one class whose methods take and return strings, numbers and plain objects. Most wrappers
 * either call a static Utils method or build a fresh ChannelManagerYield for each call, so no
 * state is kept between calls, and lists travel back to the caller typed as object. Many methods
 * report failure by returning a message string instead of throwing. GetFPHashEuPlatesc feeds
 * getHmacMD5, which decodes its key through StringToByteArrayFastest and GetHexVal.
 */
using Newtonsoft.Json;
using Renci.SshNet;
using DormeMex.YieldPlanet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

namespace DormeMex
{
    public class GarnovanLibrary
    {
        /// <summary>
        /// Returns the HMAC-MD5 of the UTF-8 bytes of inputString as 32 uppercase hex characters;
        /// inputKey is read as hex, not as text, so "0A0B" is a two-byte key.
        /// </summary>
        public string getHmacMD5(string inputString, string inputKey)
        {
            byte[] inputBytes = Encoding.UTF8.GetBytes(inputString);
            // An odd-length key throws here, before any hashing is done.
            byte[] keyBytes = StringToByteArrayFastest(inputKey);
            HMACMD5 hmac = new HMACMD5(keyBytes);
            byte[] hashBytes = hmac.ComputeHash(inputBytes);
            // BitConverter gives the "AB-CD-..." form; removing the dashes leaves two hex digits
            // for each byte of the 16-byte digest.
            return BitConverter.ToString(hashBytes).Replace("-", "").ToUpper();
        }
        /// <summary>
        /// Builds the text to sign by joining the seven fields in a fixed order, each as its
        /// trimmed length followed by itself, then signs that text with the hex key.
        /// </summary>
        public string GetFPHashEuPlatesc(string suma, string moneda, string numar_fac, string desc_fac, string m_id, string timestamp, string nonce, string key)
        {
            // The order of these adds is part of the signed text; changing it changes every hash.
            List<string> fields = new List<string>();
            fields.Add(suma);
            fields.Add(moneda);
            fields.Add(numar_fac);
            fields.Add(desc_fac);
            fields.Add(m_id);
            fields.Add(timestamp);
            fields.Add(nonce);

            StringBuilder text = new StringBuilder();
            for (int i = 0; i < fields.Count; i++)
            {
                // A null field throws NullReferenceException here; Trim removes only leading and
                // trailing white space.
                string item = fields[i].Trim();
                // Example: suma "10.00" and moneda "RON" give "510.003RON", while an empty or
                // all-space field adds a single "-" with no length.
                if (item.Length == 0)
                    text.Append("-");
                else
                {
                    // The length counts UTF-16 characters, not encoded bytes.
                    text.Append(item.Length);
                    text.Append(item);
                }
            }
            return getHmacMD5(text.ToString(), key);
        }
        /// <summary>
        /// Decodes hex two characters per byte, high nibble first; "1F" gives (1 &lt;&lt; 4) + 15 =
        /// 31, and an empty string gives an empty array.
        /// </summary>
        public byte[] StringToByteArrayFastest(string hex)
        {
            // Each byte needs exactly two digits, so an odd count is rejected.
            if (hex.Length % 2 == 1)
                throw new Exception("The binary key cannot have an odd number of digits");

            byte[] arr = new byte[hex.Length >> 1];

            for (int i = 0; i < hex.Length >> 1; ++i)
            {
                arr[i] = (byte)((GetHexVal(hex[i << 1]) << 4) + (GetHexVal(hex[(i << 1) + 1])));
            }

            return arr;
        }
        /// <summary>
        /// Maps a hex digit by its character code: below 58 ('0' to '9') subtract 48, below 97 ('A'
        /// to 'F') subtract 55, otherwise ('a' to 'f') subtract 87. Example: '7' gives 7, 'A' gives
        /// 10, 'f' gives 15. Other characters are not checked and yield values outside 0 to 15.
        /// </summary>
        public static int GetHexVal(char hex)
        {
            int val = hex;
            return val - (val < 58 ? 48 : (val < 97 ? 55 : 87));
        }
        /// <summary>
        /// Returns the MD5 of the input as 32 uppercase hex characters.
        /// </summary>
        public string getMD5_Hash(string input)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                // ASCII encoding turns each non-ASCII character into '?', so such input hashes
                // differently here than it would through UTF-8 in getHmacMD5.
                byte[] data = md5Hash.ComputeHash(Encoding.ASCII.GetBytes(input));
                StringBuilder builder = new StringBuilder();

                for (int i = 0; i < data.Length; i++)
                {
                    builder.Append(data[i].ToString("X2"));
                }
                return builder.ToString();
            }
        }
        /// <summary>
        /// Uploads one local file into a remote directory under its own file name and returns
        /// "succes", or an error text; for any exception, such as a rejected host key, a missing
        /// local file or a missing remote directory, that text is the exception message.
        /// </summary>
        public string FileUploadSFTP(string pathToFile, string host, int port, string username, string password, string targetDirectoryPath)
        {
            try
            {
                using (var client = new SftpClient(host, port, username, password))
                {
                    // Only a server whose host key is known for this host is trusted; any other
                    // key fails the connection.
                    client.HostKeyReceived += (sender, e) => e.CanTrust = IsKnownHost(host, port, e.HostKey);
                    // The host key handler runs during Connect; an untrusted key makes Connect
                    // throw, and the catch below returns its message.
                    client.Connect();
                    if (client.IsConnected)
                    {
                        // FileMode.Open requires the local file to exist already.
                        using (FileStream fileStream = new FileStream(pathToFile, FileMode.Open))
                        {
                            client.BufferSize = 4 * 1024;
                            // The directory change comes before the upload so that the bare file
                            // name lands in targetDirectoryPath.
                            client.ChangeDirectory(targetDirectoryPath);
                            client.UploadFile(fileStream, Path.GetFileName(pathToFile));
                        }
                    }
                    else
                    {
                        return "eroare conectare";
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message.ToString();
            }
            // Reached only when the client connected and no exception was thrown.
            return "succes";
        }
        /// <summary>
        /// True when the user's OpenSSH known_hosts file (~/.ssh/known_hosts) lists this key for
        /// the host, written "[host]:port" when the port is not 22.
        /// </summary>
        private static bool IsKnownHost(string host, int port, byte[] hostKey)
        {
            // The file is read on every connection attempt; if it does not exist the method
            // returns false and the connection is refused.
            string knownHosts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ssh", "known_hosts");
            // Example: host "srv" on port 2222 is looked up as "[srv]:2222", and on port 22 as
            // plain "srv".
            string name = port == 22 ? host : "[" + host + "]:" + port;
            string key = Convert.ToBase64String(hostKey);
            // Each line is split on spaces and tabs; the first field may hold several names
            // separated by commas, and the third field must equal the base64 text of the received
            // key. Names are compared exactly as written, so a hashed host entry does not match a
            // plain name.
            return File.Exists(knownHosts) && File.ReadLines(knownHosts)
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Any(fields => fields.Length >= 3 && fields[0].Split(',').Contains(name) && fields[2] == key);
        }
        /// <summary>
        /// Returns fixed text, one signature per line plus a version line, built from literal
        /// strings rather than from the class itself.
        /// </summary>
        public string listFunctions()
        {
            StringBuilder funclist = new StringBuilder();

            funclist.AppendLine("string getHmacMD5(string inputString, string inputKey)");
            funclist.AppendLine("string GetFPHashEuPlatesc(string suma, string moneda, string numar_fac, string desc_fac, string m_id, string timestamp, string nonce, string key)");
            funclist.AppendLine("byte[] StringToByteArrayFastest(string hex)");
            funclist.AppendLine("getRatePlansJson(string username, string password, int hotelID)");
            funclist.AppendLine("getRoomsJson(string username, string password, int hotelID)");
            funclist.AppendLine("FileUploadSFTP(string pathToFile, string host, int port, string username, string password, string targetDirectoryPath)");
            funclist.AppendLine("getMD5_Hash(string input)");
            funclist.AppendLine("VERSIUNE DLL: 1.0.0.1");

            return funclist.ToString();

        }


        /// <summary>
        /// The SOAP helpers from here to getSoapResponse pass their arguments straight to Utils and
        /// return its result unchanged.
        /// </summary>
        public string getXMLFromSOAP(object response)
        {
            return Utils.getXMLFromSOAP(response);
        }
        public string getJSONFromSOAP(object response)
        {
            return Utils.getJSONFromSOAP(response);
        }
        public string getJsonFromSoapXML(string soapXML)
        {
            return Utils.getJsonFromSoapXML(soapXML);
        }
        public object getSoapRequest(List<object> reqResLst)
        {
            return Utils.getSoapRequest(reqResLst);
        }
        public object getSoapResponse(List<object> reqResLst)
        {
            return Utils.getSoapResponse(reqResLst);
        }


        /// <summary>
        /// Each Yield wrapper creates its own ChannelManagerYield, so nothing carries over between
        /// calls; credentials and hotelID are passed with every call.
        /// </summary>
        public object getRoomsYield(string username, string password, int hotelID)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getRoomsYield(username, password, hotelID);
        }
        public object confirmOrdersYield(string username, string password, int hotelID, object listaConfirmari)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.confirmOrdersYield(username, password, hotelID, listaConfirmari);

        }
        public object getOrdersToConfirmNewObject(string orderCode, int partnerId)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getOrdersToConfirmNewObject(orderCode, partnerId);


        }
        public object getOrdersToConfirmNewList()
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getOrdersToConfirmNewList();
        }
        public object addOrderToConfirmToList(object orderToConfirmList, object orderToConfirm)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.addOrderToConfirmToList(orderToConfirmList, orderToConfirm);
        }
        // o metoda totupi ca poate doar sa ia o instanta de lista, si sa va da true/false
        public object orderToConfirmListIsEmpty(object list)
        {
            // Returns a boxed bool when list is null or a List of OrderToConfirm, and an error
            // string for any other type, so callers must check which kind of value came back.
            try
            {
                // A null list counts as empty.
                if (list == null)
                    return true;

                // Any other type makes this cast throw InvalidCastException, which the catch below
                // turns into a message.
                List<DormeMex.YieldPlanet.OrderToConfirm> orders = (List<DormeMex.YieldPlanet.OrderToConfirm>)list;
                if (orders.Count != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                return "Err DLL - metoda listIsEmpty - " + ex.Message.ToString();
            }
        }
        public object getRatePlansYield(string username, string password, int hotelID)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getRatePlansYield(username, password, hotelID);
        }
        public object getPropertiesYield(string username, string password, int hotelID)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getPropertiesYield(username, password, hotelID);
        }
        public object getPartnersYield(string username, string password, int hotelID)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getPartnersYield(username, password, hotelID);
        }
        public object getOrdersYield(string username, string password, int hotelID, bool onlyNotConfirmed, string ArrivalSince, string ArrivalTill, string StatusChangedSince, string StatusChangedTill, string SubmittedSince, string SubmittedTill, string OrderCode)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getOrdersYield(username, password, hotelID, onlyNotConfirmed, ArrivalSince, ArrivalTill, StatusChangedSince, StatusChangedTill, SubmittedSince, SubmittedTill, OrderCode);

        }
        /// <summary>
        /// Arguments are forwarded in a different order than this method declares them: the two
        /// dates come right after hotelID, then ratePlanId, roomID and disp.
        /// </summary>
        public object setRateYield(string username, string password, int hotelID, int ratePlanId, int disp, string dateFrom, string dateTill, int roomID, bool setAllotmentForAllRatePlans)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.setRateYield(username, password, hotelID, dateFrom, dateTill, ratePlanId, roomID, disp, setAllotmentForAllRatePlans);
        }
        public object getRateUnitNewObject(string dateFrom, string dateTill, int hotelID, int ratePlanId, int roomID, int disp, int unitID)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getRateUnitNewObject(dateFrom, dateTill, hotelID, ratePlanId, roomID, disp, unitID);
        }
        public object getMultipleRatesNewList()
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getMultipleRatesNewList();
        }
        public object addRateToList(object multipleRatesList, object setRateUnit)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.addRateToList(multipleRatesList, setRateUnit);
        }
        public object setMultipleRatesYield(string username, string password, int hotelID, object ratesList)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.setMultipleRatesYield(username, password, hotelID, ratesList);
        }
        public object getMultipleRatesRequestStateYield(string username, string password, int hotelID, int requestID)
        {
            ChannelManagerYield chmgrYield = new ChannelManagerYield();
            return chmgrYield.getMultipleRatesRequestStateYield(username, password, hotelID, requestID);

            
        }

        // fct folosita pentru a printa / test informatiile care se inregisweaza in RatesList - test
        public string printRatesList(object ratesList)
        {
            // Each unit adds a dashed separator and then seven lines in the order start date, end
            // date, hotel, rate plan, room, unit and allotment. An empty list returns an empty
            // string, and a value of any other type returns the cast's exception message.
            string rezultat = "";
            try
            {
                StringBuilder textB = new StringBuilder();
                List<SetRateUnit> lista = (List<SetRateUnit>)ratesList;
                foreach (SetRateUnit s in lista)
                {
                    textB.AppendLine("--------------------------");
                    textB.AppendLine(s.DateFrom.ToString());
                    textB.AppendLine(s.DateTill.ToString());
                    textB.AppendLine(s.HotelId.ToString());
                    textB.AppendLine(s.RatePlanId.ToString());
                    textB.AppendLine(s.RoomId.ToString());
                    textB.AppendLine(s.UnitId.ToString());
                    textB.AppendLine(s.Allotment.ToString());
                }
                rezultat = textB.ToString();
            }
            catch (Exception ex)
            {
                rezultat = ex.Message;
            }
            return rezultat;
        }
        public string readDateDocument(string pathTessdata, bool cuOCR)
        {
            ScannerDocumenteGemalto scanner = new ScannerDocumenteGemalto();
            return scanner.readDateDocument(pathTessdata, cuOCR);
        }


        /// <summary>
        /// An empty delimitator means tab. Any other value must be exactly one character, because
        /// char.Parse throws FormatException otherwise and nothing here catches it; a null
        /// delimitator throws before either branch.
        /// </summary>
        public string xlsxToCsvTxt(string path, string delimitator)
        {
            if (delimitator.Length != 0)
                return Utils.ConvertXlsxToCsvTxt(path, char.Parse(delimitator));  // delimitator tip ex - tab (semnul \t)
            else
                return Utils.ConvertXlsxToCsvTxt(path, '\t');
        }
        /// <summary>
        /// Uses the same delimiter rule as xlsxToCsvTxt; replaceEnter and the constant 1 go to
        /// Utils.ConvertExcelToCsv unchanged.
        /// </summary>
        public string xlsToCsvTxt(string path, string delimitator, string replaceEnter)
        {
            if (delimitator.Length != 0)
                return Utils.ConvertExcelToCsv(path, char.Parse(delimitator), replaceEnter, 1);  // fol tab \t, parametrul replaceEnter este inlocuitor pt caratere de enter " "
            else
                return Utils.ConvertExcelToCsv(path, '\t', replaceEnter, 1);
        }
        public string xmlToJson(string path, bool clearSpecialXmlChars)
        {
            try
            {
                // The document is loaded, written out as text and parsed again before it is
                // converted.
                XDocument doc = XDocument.Load(path);
                string xmlContent = doc.ToString();
                XDocument xDoc = XDocument.Parse(xmlContent);
                // Json.NET writes attributes as keys prefixed with "@" and element text beside
                // attributes as "#text", which the optional clean-up below renames.
                String jsonText = JsonConvert.SerializeXNode(xDoc);

                // Example: {"a":{"@id":"5","#text":"x"}} becomes {"a":{"id":"5","xml_text":"x"}}.
                if (clearSpecialXmlChars == true)
                {
                    // Only keys (a quoted name followed by ':') change; values keep a leading "@"
                    // or "#text".
                    jsonText = System.Text.RegularExpressions.Regex.Replace(jsonText, "\"@([^\"\\\\]*)\":", "\"$1\":");
                    jsonText = jsonText.Replace("\"#text\":", "\"xml_text\":");
                }

                return jsonText;
            }
            catch (Exception ex)
            {
                return "Err dll - " + ex.Message;
            }

        }
        public string xmlToCsv(string path, string tag)
        {
            try
            {
                
                // Any exception from Utils.xmlToCsv comes back as text with the same "Err dll - "
                // prefix that xmlToJson uses.
                return Utils.xmlToCsv(path, tag);
            }
            catch(Exception ex)
            {
                return "Err dll - " + ex.Message;
            }
            
        }
        public string callApiCertificatANAF(string link, string body, string metodaHttp, string tokenAuth, string contentType)
        {
            return Utils.callApiCertificatANAF(link, body, metodaHttp,  tokenAuth,  contentType);
        }

        public string downloadFileEfactura(string link, string id_incarcare, string caleDownload, string tokenAuth)
        {
            return Utils.downloadFileEfactura(link, id_incarcare, caleDownload, tokenAuth);
        }
        public bool jsonValid(string inputJson)
        {
            return Utils.IsValidJson(inputJson);
        }
        public string ValidateXmlUsingXsd(string xmlContent, string pathXSD)
        {
            return Utils.ValidateXmlUsingXsd(xmlContent, pathXSD);
        }
        public string getSHA256(string input)
        {
            return Utils.GetSHA256Hash(input);
        }
        /// <summary>
        /// Has the user pick a certificate, then requests url with it and returns the final address
        /// reached. Every failure comes back as a string starting with "err-", so a result with
        /// that prefix is an error, not a URL.
        /// </summary>
        public string getCodAutorizareOauthANAF(string url)
        {
            OauthAuthCodeAquirer acquirer = new OauthAuthCodeAquirer();
            CertificatDigital certificat;
            try
            {
                SelectCertificatResult selectCertificat = Utils.selectCertificat();
                // A failed selection returns its message here, and no request is sent.
                if (selectCertificat.success == true)
                {
                    certificat = selectCertificat.certificatSelectat;
                }
                else
                {
                    return "err-"+selectCertificat.message;
                }
            }catch(Exception e)
            {
                return "err-"+e.Message;
            }

            try
            {
                // GetAwaiter().GetResult() blocks until the request finishes and rethrows its
                // exception directly instead of wrapping it in an AggregateException.
                return acquirer.GetRedirectedUrl(url, certificat).GetAwaiter().GetResult();
            }
            catch(Exception ex)
            {
                return "err-" + ex.Message;
            }

            
        }
    }
}
