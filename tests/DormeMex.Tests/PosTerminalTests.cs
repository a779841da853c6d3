/*
 * Drives the POS terminal wrapper through every transaction type and checks both the typed
 * response and the receipt text. The constructor must set the configuration path before loadIface,
 * because loading reads that file; it then registers a printer callback that collects every
 * receipt into a list, and Dispose closes the interface. Each test gets a new wrapper and a new
 * list, so receipts holds only that test's prints, in order. Receipt() requires exactly one print.
 * The amount limits in the configuration drive the declined and partial approval cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DormeMex.Utilities.GlobalPayments.PosLanProtocol;
using Xunit;

// Terminal jobs through CommonCADWrapper as its caller uses it, on the terminal stand-in
// (stubs/GpeEcrCommLib) with its shipped EcrCfg.ini: terminal T0000042, card VISA CLASSIC ending
// 1111, partial approval above 50000, declined above 100000.
public class PosTerminalTests : IDisposable
{
    /// <summary>
    /// Static, so the configuration is found once for all tests in the class.
    /// </summary>
    private static readonly string Config = FindConfig();
    private readonly CommonCADWrapper terminal = new CommonCADWrapper();
    private readonly List<string> receipts = new List<string>();
    /// <summary>
    /// Counted by the dialog callback, which is registered only by the tests that check signatures.
    /// </summary>
    private int signatures;

    public PosTerminalTests()
    {
        terminal.setPathConfigIfNotEmpty(Config);
        // The test requires loadIface to return exactly 0x0102.
        Assert.Equal(0x0102, terminal.loadIface());
        // The callback ignores the codepage and the last argument and always reports success with
        // 0.
        terminal.regPrinter((text, codepage, imd) => { receipts.Add(text); return 0; });
    }

    public void Dispose()
    {
        terminal.closeIface();
    }

    private static string FindConfig()
    {
        DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        // Walks up from the test output folder until an ancestor contains the file. If none does,
        // Parent becomes null at the root and FullName throws, which fails the static
        // initialisation.
        while (!File.Exists(Path.Combine(folder.FullName, "stubs", "GpeEcrCommLib", "EcrCfg.ini")))
            folder = folder.Parent;
        return Path.Combine(folder.FullName, "stubs", "GpeEcrCommLib", "EcrCfg.ini");
    }

    private string Receipt()
    {
        // Fails if the operation printed no receipt or more than one.
        return Assert.Single(receipts);
    }

    [Fact]
    public void LibraryOpensFromItsConfigurationAndCloses()
    {
        // After closing, transactions throw CommonCADWrapperEx. Dispose then closes the interface
        // a second time.
        terminal.closeIface();
        CommonCADWrapperEx closed = Assert.Throws<CommonCADWrapperEx>(() => terminal.posHostHandshake());
        Assert.StartsWith("HostHandshake: transaction process failed", closed.Message);

        CommonCADWrapper missing = new CommonCADWrapper();
        missing.setPathConfigIfNotEmpty(Path.Combine(Path.GetTempPath(), "no-such-EcrCfg.ini"));
        // With a missing configuration, the result of loadIface is not checked, and the failure
        // shows up only at posInit.
        missing.loadIface();
        Assert.Throws<CommonCADWrapperEx>(() => missing.posInit());
    }

    [Fact]
    public void PurchaseIsApprovedPrintedAndSigned()
    {
        terminal.regDialog(() => { signatures++; return 0; });
        // Forces a collection between registering the callback and the payment that calls it, so
        // the test fails unless the registered delegate stays reachable.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // Among the arguments, the first is the amount (1234) and the third is the tip (150), as
        // the getters below confirm.
        PaymentResponse payment = terminal.posPayment(1234, 0, 150, 946, 0, 0, 0, "REF1", "INV1", 0, "");
        Assert.Equal("APPROVED", payment.trxResultString());
        Assert.Equal(1234, payment.getAmount());
        Assert.Equal(150, payment.getTipAmount());
        Assert.Equal("************1111", payment.getPan().ToString());
        Assert.Equal("VISA CLASSIC", payment.getCardName().ToString());
        Assert.Equal(6, payment.getAuthCode().Length);
        Assert.Equal("T0000042", payment.getTid().ToString());
        // ToString separates lines with "\n", not Environment.NewLine.
        Assert.Contains("Amount: 1234\n", payment.ToString());
        Assert.Contains("PAN: ************1111\nExpiry date: ****\n", payment.ToString());
        Assert.Contains("AMOUNT: 1234\n", Receipt());
        Assert.Contains("AUTH CODE: " + payment.getAuthCode(), Receipt());
        // The signature dialog runs exactly once for an approved purchase.
        Assert.Equal(1, signatures);
    }

    [Fact]
    public void PurchaseWithCashback()
    {
        // The twelve-argument overload takes the cashback second. With a cashback of 0, the same
        // overload throws instead of paying.
        PaymentResponse payment = terminal.posPayment(2000, 500, 0, -1, 946, 0, 0, 0, "", "", 0, "M1");
        Assert.Equal("APPROVED", payment.trxResultString());
        Assert.Equal(2000, payment.getAmount());
        Assert.Contains("PURCHASE WITH CASHBACK\n", Receipt());
        Assert.Contains("CASHBACK: 500\n", Receipt());
        Assert.Throws<CommonCADWrapperEx>(() => terminal.posPayment(2000, 0, 0, 0, 946, 0, 0, 0, "", "", 0, ""));
    }

    [Fact]
    public void RulesOfTheAmount()
    {
        // A zero amount is rejected before any transaction, so nothing is printed.
        CommonCADWrapperEx zero = Assert.Throws<CommonCADWrapperEx>(() => terminal.posPayment(0, 0, 0, 946, 0, 0, 0, "", "", 0, ""));
        Assert.StartsWith("Payment:Req: Amount is mandatory", zero.Message);

        // 150000 is above the decline limit, so the amount, auth code and PAN come back empty or
        // zero.
        PaymentResponse declined = terminal.posPayment(150000, 0, 0, 946, 0, 0, 0, "", "", 0, "");
        Assert.Equal("DECLINED", declined.trxResultString());
        Assert.Equal(0, declined.getAmount());
        Assert.Equal("", declined.getAuthCode().ToString());
        Assert.Equal("", declined.getPan().ToString());

        // 70000 is above the partial limit but below the decline limit, so only 50000 is approved.
        // The negative tip is reported as 0 and leaves no TIP line on the receipt. The declined
        // payment printed receipts[0], so this one is receipts[1].
        PaymentResponse partial = terminal.posPayment(70000, 0, -5, 946, 0, 0, 0, "", "", 0, "");
        Assert.Equal("PARTIAL APPROVED !!!", partial.trxResultString());
        Assert.Equal(50000, partial.getAmount());
        Assert.Equal(0, partial.getTipAmount());
        Assert.DoesNotContain("TIP", receipts[1]);
        Assert.Contains("PARTIAL APPROVED", receipts[1]);
    }

    [Fact]
    public void SignatureIsAskedOnlyOnApprovedPurchase()
    {
        terminal.regDialog(() => { signatures++; return 0; });
        // Neither the refund nor the declined purchase asks for a signature; only the approved 100
        // purchase does.
        terminal.posRefund(1000, 946, 0, 0, 0, "", "", 0, "");
        terminal.posPayment(150000, 0, 0, 946, 0, 0, 0, "", "", 0, "");
        Assert.Equal(0, signatures);
        terminal.posPayment(100, 0, 0, 946, 0, 0, 0, "", "", 0, "");
        Assert.Equal(1, signatures);
    }

    [Fact]
    public void GamblingWinnings()
    {
        // The method name is spelled as the wrapper declares it.
        GamblingWinningsResponse response = terminal.posGamblingWinings(5000, 946, "R7", "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal("VISA CLASSIC", response.getCardName().ToString());
        Assert.Contains("GAMBLING WINNINGS\n", Receipt());
    }

    [Fact]
    public void Refund()
    {
        RefundResponse response = terminal.posRefund(1000, 946, 0, 0, 0, "R1", "INV9", 0, "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal("************1111", response.getPan().ToString());
        // The unique transaction id is 12 characters long.
        Assert.Equal(12, response.getUniqueTrnId().Length);
    }

    [Fact]
    public void Preauthorisation()
    {
        PreauthorisationResponse response = terminal.posPreauth(3000, 946, 0, 0, 0, "", "", 0, "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal(3000, response.getAmount());
        Assert.NotEqual("", response.getSequenceNumber().ToString());
    }

    [Fact]
    public void IncrementalPreauthorisation()
    {
        // Addressed by terminal id, the last four card digits, the sequence number and a date
        // string. The PAN is rebuilt from the given four digits, and the sequence number is echoed
        // back.
        IncrementalPAResponse response = terminal.posIncPreauth(500, "T0000042", "4321", "000007", "261213", "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal("************4321", response.getPan().ToString());
        Assert.Equal("000007", response.getSequenceNumber().ToString());
    }

    [Fact]
    public void TransactionCancellation()
    {
        TransactionCancellationResponse response = terminal.posTranCan(500, "T0000042", "4321", "000007", "261213", "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal("000007", response.getSequenceNumber().ToString());
        Assert.Contains("TRANSACTION CANCELLATION\n", Receipt());
    }

    [Fact]
    public void PreauthCompletionForcedByApprovalCode()
    {
        // This overload completes by sequence number and approval code. The approval code is
        // echoed as the auth code, and the amount and tip are kept.
        PreauthCompletionResponse response = terminal.posPreAuthCompletion(2500, 100, 946, "000009", "AB12CD", 0, 0, 0, "", "", 0, "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal("AB12CD", response.getAuthCode().ToString());
        Assert.Equal(2500, response.getAmount());
        Assert.Equal(100, response.getTipAmount());
        Assert.Equal("A0000000031010", response.getAid().ToString());
        Assert.Contains("Expiry date: ****\n", response.ToString());
    }

    [Fact]
    public void PreauthCompletionByTerminalCardAndDate()
    {
        // This overload takes no currency argument, and the response reports currency 0.
        PreauthCompletionResponse response = terminal.posPreAuthCompletion(2500, 0, "T0000042", "9876", "000009", "261213", 0, 0, 0, "", "", 0, "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal("************9876", response.getPan().ToString());
        Assert.Equal(0, response.getCurrency());
    }

    [Fact]
    public void QuasiCash()
    {
        QuasiCashResponse response = terminal.posQuasicash(4000, 200, 946, "", 0, "");
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Equal(200, response.getTipAmount());
        Assert.Contains("QUASI-CASH\n", Receipt());
    }

    [Fact]
    public void VoidTransaction()
    {
        VoidResponse response = terminal.posVoid(1000, 0, 946, "", "123456");
        Assert.Contains("Response code: 0\n", response.ToString());
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Contains("VOID\n", Receipt());
    }

    [Fact]
    public void SubTotals()
    {
        SubTotalsResponse response = terminal.posSubTotals();
        Assert.StartsWith("RespCode: 0\n", response.ToString());
        Assert.Equal("APPROVED", response.trxResultString());
    }

    [Fact]
    public void CloseTotalsCarryNegativeSums()
    {
        // The credit sum is negative. On the receipt each sum gets an explicit sign and is padded
        // to 18 digits, so 4500 becomes +000000000000004500.
        CloseTotalsIn totals = new CloseTotalsIn { debitCnt = 3, debitSum = 4500, creditCnt = 1, creditSum = -1234, cbCnt = 0, cbSum = 0 };
        CloseTotalsResponse response = terminal.posCloseTotals(totals);
        Assert.Contains("TID: T0000042\n", response.ToString());
        Assert.Equal("APPROVED", response.trxResultString());
        Assert.Contains("DEBIT: 3 +000000000000004500\nCREDIT: 1 -000000000000001234\n", Receipt());
    }

    [Fact]
    public void HostHandshake()
    {
        Assert.StartsWith("RespCode: 0\n", terminal.posHostHandshake().ToString());
        Assert.Contains("HOST HANDSHAKE\n", Receipt());
    }

    [Fact]
    public void TmsConnect()
    {
        Assert.StartsWith("RespCode: 0\n", terminal.posTMSconnect().ToString());
        Assert.Contains("TMS CONNECT\n", Receipt());
    }

    [Fact]
    public void LastTmsConnect()
    {
        LastTMSconnectResponse response = terminal.posLastTMSconnect();
        Assert.StartsWith("LAST TMS CONNECT ", response.getExtraTxt().ToString());
        Assert.Contains("Extra text: LAST TMS CONNECT", response.ToString());
    }

    [Fact]
    public void Init()
    {
        Assert.StartsWith("RespCode: 0\n", terminal.posInit().ToString());
        Assert.Contains("INIT\n", Receipt());
    }

    [Fact]
    public void RlmRepeatsAnEarlierReply()
    {
        // This test checks receipts by position: 0 is the payment, 1 the refund, 2 and 3 the two
        // repeats.
        PaymentResponse payment = terminal.posPayment(777, 0, 0, 946, 0, 0, 0, "", "", 0, "");
        terminal.posRefund(1000, 946, 0, 0, 0, "", "", 0, "");
        // Repeating by transaction id reprints that payment's receipt and returns its auth code.
        RlmResponse repeated = terminal.posRLM(payment.getUniqueTrnId().ToString());
        Assert.Equal("APPROVED", repeated.trxResultString());
        Assert.Equal(payment.getAuthCode().ToString(), repeated.getAuthCode().ToString());
        Assert.Contains("TrxId: " + payment.getUniqueTrnId() + "\n", repeated.ToString());
        Assert.Equal(receipts[0], receipts[2]);

        Assert.StartsWith("REFUND\n", receipts[1]);
        // With an empty id, the refund is repeated: the latest transaction before the repeats.
        terminal.posRLM("");
        Assert.Equal(receipts[1], receipts[3]);

        // An id that matches no transaction comes back DECLINED with an empty auth code.
        RlmResponse unknown = terminal.posRLM("999999999999");
        Assert.Equal("DECLINED", unknown.trxResultString());
        Assert.Equal("", unknown.getAuthCode().ToString());
    }
}
