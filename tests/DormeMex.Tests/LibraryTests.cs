/*
 * Tests the library's offline jobs the way its host calls them: hashing, hex keys, SOAP object
 * conversion, list handles for order confirmations and rates, spreadsheet and XML conversion, and
 * JSON and XSD validation. xUnit creates a new instance for each test, so every test gets its own
 * library object and its own temporary folder. The constructor creates that folder and Dispose
 * deletes it, so files written by one test never reach another. Failures are checked as returned
 * strings that start with a fixed prefix, not as exceptions; only the odd-length hex key throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DormeMex;
using DormeMex.YieldPlanet;
using Xunit;

// Jobs that need no server, called through GarnovanLibrary as the host calls them.
public class LibraryTests : IDisposable
{
    private readonly GarnovanLibrary library = new GarnovanLibrary();
    /// <summary>
    /// The GUID in "N" format is 32 hex digits with no dashes, which keeps the folder name unique
    /// for each test instance.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "dormemex-" + Guid.NewGuid().ToString("N"));

    public LibraryTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        // The recursive delete also removes every file the test wrote through WriteFile or created
        // directly in the folder.
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Returns the full path so the test can pass it straight to the library's file-reading
    /// methods.
    /// </summary>
    private string WriteFile(string name, string text)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void Hashes()
    {
        // The HMAC key is passed as hex text and decoded to bytes first. The MD5 methods return
        // uppercase hex, while getSHA256 returns lowercase, and these asserts pin both casings.
        Assert.Equal("80070713463E7749B90C2DC24911E275", library.getHmacMD5("The quick brown fox jumps over the lazy dog", "6b6579"));
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", library.getMD5_Hash("abc"));
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", library.getSHA256("abc"));
    }

    /// <summary>
    /// The amount is trimmed before it is measured, so " 10.00" gets the length prefix 5. The last
    /// argument is a 32-digit hex key, and the result is 32 uppercase hex digits.
    /// </summary>
    [Fact]
    public void PaymentChecksumPrefixesLengthsAndDashesEmptyFields()
    {
        // "510.003RON-9Factura 15448408202612133abc": the blank invoice number becomes "-".
        Assert.Equal("27F46789819516908918D6587E585027",
            library.GetFPHashEuPlatesc(" 10.00", "RON", "  ", "Factura 1", "44840", "20261213", "abc", "00112233445566778899aabbccddeeff"));
    }

    [Fact]
    public void HexKeyDecodesAndRejectsOddLength()
    {
        // Each pair of digits becomes one byte, and upper and lower case are both accepted: "1f"
        // gives 0x1f and "A0" gives 0xa0.
        Assert.Equal(new byte[] { 0x1f, 0xa0 }, library.StringToByteArrayFastest("1fA0"));
        // "abc" has three digits, so decoding fails with a plain Exception. Because the error
        // reaches the caller through getHmacMD5, that method is shown to decode its key with the
        // same rule.
        Exception ex = Assert.Throws<Exception>(() => library.getHmacMD5("text", "abc"));
        Assert.Equal("The binary key cannot have an odd number of digits", ex.Message);
    }

    [Fact]
    public void ListFunctionsNamesTheVersion()
    {
        // The catalogue lists method signatures as text. Its last line is the version, followed by
        // Environment.NewLine.
        string list = library.listFunctions();
        Assert.Contains("FileUploadSFTP(string pathToFile", list);
        Assert.EndsWith("VERSIUNE DLL: 1.0.0.1" + Environment.NewLine, list);
    }

    [Fact]
    public void SoapObjectsTurnIntoXmlAndJsonAndBack()
    {
        GetOrdersResponse response = new GetOrdersResponse();
        response.Status = new ResponseStatus { Success = true };
        response.Orders = new[] { new Order { Code = "A-17", PartnerId = 3, Status = OrderStatus.Confirmed, ArrivalDate = new DateTime(2026, 12, 20) } };
        // The SOAP helpers work by position: getSoapRequest takes index 0 and getSoapResponse
        // takes index 1.
        List<object> pair = new List<object> { new GetOrdersRequest(), response };

        Assert.IsType<GetOrdersRequest>(library.getSoapRequest(pair));
        object got = library.getSoapResponse(pair);
        string xml = library.getXMLFromSOAP(got);
        Assert.Contains("<Code>A-17</Code>", xml);

        // The JSON is built from the serialized XML. The enum Status is written as its numeric
        // value, so Confirmed appears as 2.
        string json = library.getJsonFromSoapXML(xml);
        Assert.Contains("\"Code\":\"A-17\"", json);
        Assert.Contains("\"Status\":2", json);
        // The JSON built directly from the object must match the JSON built through XML, character
        // for character.
        Assert.Equal(library.getJSONFromSOAP(response), json);

        // A one-element list has no index 1, so getSoapResponse returns the error text in its
        // object result instead of throwing.
        Assert.StartsWith("Err DLL - metoda getSoapResponse - ", (string)library.getSoapResponse(new List<object> { response }));
    }

    [Fact]
    public void OrderConfirmationListIsBuiltAndChecked()
    {
        // List handles are opaque objects; the cast below shows this one is a
        // List<OrderToConfirm>. orderToConfirmListIsEmpty returns a boxed bool, or a string when
        // it fails.
        object list = library.getOrdersToConfirmNewList();
        Assert.Equal(true, library.orderToConfirmListIsEmpty(list));
        object same = library.addOrderToConfirmToList(list, library.getOrdersToConfirmNewObject("A-17", 3));
        // The add call changes the list in place and returns the same instance, so callers can
        // keep using the handle they already hold.
        Assert.Same(list, same);
        Assert.Equal(false, library.orderToConfirmListIsEmpty(list));
        OrderToConfirm item = Assert.Single((List<OrderToConfirm>)list);
        Assert.Equal("A-17", item.Code);
        Assert.Equal(3, item.PartnerId);

        // A handle of the wrong type comes back as the error text.
        Assert.StartsWith("Err DLL - metoda listIsEmpty - ", (string)library.orderToConfirmListIsEmpty(library.getMultipleRatesNewList()));
        // The expected prefix names setOrderToConfirmCode, and the test pins that exact text.
        Assert.StartsWith("Err DLL - metoda setOrderToConfirmCode - ", (string)library.addOrderToConfirmToList(library.getMultipleRatesNewList(), library.getOrdersToConfirmNewObject("A", 1)));
    }

    [Fact]
    public void RateListIsBuiltAndPrinted()
    {
        object list = library.getMultipleRatesNewList();
        // The start date is accepted as dd.MM.yyyy and the end date as yyyyMMdd. Of the numeric
        // arguments, the fourth (4) becomes Allotment.
        object unit = library.getRateUnitNewObject("20.12.2026", "20261222", 7, 11, 21, 4, 1);
        Assert.Same(list, library.addRateToList(list, unit));
        SetRateUnit rate = Assert.Single((List<SetRateUnit>)list);
        Assert.Equal(new DateTime(2026, 12, 20), rate.DateFrom);
        Assert.Equal(new DateTime(2026, 12, 22), rate.DateTill);
        Assert.Equal((short)4, rate.Allotment);

        string printed = library.printRatesList(list);
        // The printout writes the last argument before the allotment: the arguments 7, 11, 21, 4,
        // 1 print as 7, 11, 21, 1, 4, one per line.
        Assert.Contains("7" + Environment.NewLine + "11" + Environment.NewLine + "21" + Environment.NewLine + "1" + Environment.NewLine + "4", printed);

        // A slash-separated start date and an empty end date do not parse, so the error comes back
        // as a string.
        Assert.StartsWith("Err DLL - metoda getRateUnitNewObject - ", (string)library.getRateUnitNewObject("2026/12/20", "", 7, 11, 21, 4, 1));
        Assert.StartsWith("Err DLL - metoda addRateToList - ", (string)library.addRateToList(library.getOrdersToConfirmNewList(), unit));
        // Printing a handle of the wrong type does not throw, and the output has no "----"
        // divider.
        Assert.DoesNotContain("----", library.printRatesList(library.getOrdersToConfirmNewList()));
    }

    [Fact]
    public void XlsxSheetsBecomeDelimitedText()
    {
        // Builds a minimal workbook with the Open XML SDK: a shared string table, one worksheet
        // with sparse cells, and the sheet entry that links the two.
        string path = Path.Combine(folder, "book.xlsx");
        using (SpreadsheetDocument document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
        {
            WorkbookPart workbook = document.AddWorkbookPart();
            workbook.Workbook = new Workbook(new Sheets());
            SharedStringTablePart strings = workbook.AddNewPart<SharedStringTablePart>();
            // The cells refer to these strings by index: the values "0" and "1" with DataType
            // SharedString resolve to "name" and "Ana".
            strings.SharedStringTable = new SharedStringTable(new SharedStringItem(new Text("name")), new SharedStringItem(new Text("Ana")));
            WorksheetPart sheet = workbook.AddNewPart<WorksheetPart>();
            // The gaps are deliberate: row 1 skips column B, and row 2 starts at column B and
            // jumps to column AB.
            sheet.Worksheet = new Worksheet(new SheetData(
                new Row(new Cell { CellReference = "A1", DataType = CellValues.SharedString, CellValue = new CellValue("0") },
                        new Cell { CellReference = "C1", CellValue = new CellValue("42") }),
                new Row(new Cell { CellReference = "B2", DataType = CellValues.SharedString, CellValue = new CellValue("1") },
                        new Cell { CellReference = "AB2", CellValue = new CellValue("7") })));
            // Without this Sheet entry, which carries the relationship id of the part, the
            // workbook would list no sheets to convert.
            workbook.Workbook.Sheets.Append(new Sheet { Id = workbook.GetIdOfPart(sheet), SheetId = 1, Name = "S1" });
        }

        // Empty cells are filled in from the column letters. In row 1, A then C gives "name;;42".
        // In row 2, B is column 2, which gives one leading ";", and AB is column 28, which gives
        // 28 - 2 = 26 separators before "7".
        Assert.Equal("name;;42" + Environment.NewLine + ";Ana" + new string(';', 26) + "7" + Environment.NewLine, library.xlsxToCsvTxt(path, ";"));
        // An empty delimiter falls back to a tab.
        Assert.StartsWith("name\t\t42" + Environment.NewLine + "\tAna\t", library.xlsxToCsvTxt(path, ""));
        Assert.StartsWith("Err DLL - ", library.xlsxToCsvTxt(Path.Combine(folder, "none.xlsx"), ";"));
    }

    [Fact]
    public void XlsThroughOleDbChecksTheFileFirst()
    {
        // The file's existence is checked before any OleDb connection is made, and this exact
        // message is returned.
        Assert.Equal("Err DLL - Fisierul dat ca parametru de intrare nu exista!", library.xlsToCsvTxt(Path.Combine(folder, "none.xls"), ";", " "));
    }

    [Fact]
    public void XmlBecomesJsonWithOrWithoutMarkers()
    {
        // The values start with "@" and "#" to show that markers are removed only from names,
        // never from content.
        string path = WriteFile("doc.xml", "<root><item id=\"@1\">#text</item></root>");
        Assert.Equal("{\"root\":{\"item\":{\"@id\":\"@1\",\"#text\":\"#text\"}}}", library.xmlToJson(path, false));
        // With the flag on, "@id" becomes "id" and "#text" becomes "xml_text". Errors here start
        // with "Err dll - ", in lower case.
        Assert.Equal("{\"root\":{\"item\":{\"id\":\"@1\",\"xml_text\":\"#text\"}}}", library.xmlToJson(path, true));
        Assert.StartsWith("Err dll - ", library.xmlToJson(Path.Combine(folder, "none.xml"), false));
    }

    [Fact]
    public void XmlTableBecomesCsv()
    {
        // Only the elements named by the second argument become rows, so the "other" element is
        // ignored.
        string path = WriteFile("rows.xml", "<data><row><a>1</a><b>say \"hi\"</b></row><row><a>2</a><b>x</b></row><other><c>9</c></other></data>");
        // The header has no quotes. Every value is quoted, and any quotes inside a value are
        // doubled.
        Assert.Equal("a,b" + Environment.NewLine + "\"1\",\"say \"\"hi\"\"\"" + Environment.NewLine + "\"2\",\"x\"" + Environment.NewLine,
            library.xmlToCsv(path, "row"));
        // When no element matches, the result is an empty string, not just a header line.
        Assert.Equal("", library.xmlToCsv(path, "missing"));
        Assert.StartsWith("Err dll - ", library.xmlToCsv(Path.Combine(folder, "none.xml"), "row"));
    }

    [Fact]
    public void JsonValidAcceptsOnlyObjectsAndArrays()
    {
        // Whitespace around the text is accepted. A scalar such as "1" is rejected, and so is an
        // empty string.
        Assert.True(library.jsonValid(" {\"a\":[1,2]} "));
        Assert.True(library.jsonValid("[]"));
        Assert.False(library.jsonValid("1"));
        Assert.False(library.jsonValid("{\"a\":}"));
        Assert.False(library.jsonValid(""));
    }

    [Fact]
    public void XmlIsValidatedAgainstXsd()
    {
        string xsd = WriteFile("schema.xsd",
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"invoice\"><xs:complexType><xs:sequence>" +
            "<xs:element name=\"total\" type=\"xs:decimal\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
        // A valid document gives "Success". A type mismatch and malformed XML both give the same
        // "err-dll-" prefix.
        Assert.Equal("Success", library.ValidateXmlUsingXsd("<invoice><total>10.5</total></invoice>", xsd));
        Assert.StartsWith("err-dll-", library.ValidateXmlUsingXsd("<invoice><total>ten</total></invoice>", xsd));
        Assert.StartsWith("err-dll-", library.ValidateXmlUsingXsd("<invoice>", xsd));
    }
}
