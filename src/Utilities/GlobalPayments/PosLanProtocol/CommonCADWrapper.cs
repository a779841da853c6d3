/*
 * Drives card transactions through the native GpePosLib library. loadIface opens the library with
 * the configuration path and returns its version, and closeIface closes it. regPrinter and
 * regDialog route the library's print and dialog callbacks to delegates the application supplies.
 * Every pos* method follows the same sequence: create a parameter tree for one transaction class,
 * let a request object write its tags into that tree's input side, run the transaction with the
 * same class and root, then wrap the root in a response object that reads the output side. A
 * failing step throws CommonCADWrapperEx.
 */
using System;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class CommonCADWrapper
    {

        /// <summary>
        /// Application print handler; textPrinterRutine hands its return value straight back to the
        /// library.
        /// </summary>
        public delegate int prnCb(string text, int codepage, int imd);
        prnCb ecrPrinter = null;

        /// <summary>
        /// Application handler for the signature dialog; generalDialogRutine returns its result to
        /// the library.
        /// </summary>
        public delegate int dlgCb();
        dlgCb ecrDlgSignature = null;

        /// <summary>
        /// Only loadIface reads this path, when it opens the library, so any change through
        /// setPathConfigIfNotEmpty must come before that call.
        /// </summary>
        string pathConfig = "./EcrCfg.ini";
        public CommonCADWrapper()
        {
        }

        public void closeIface()
        { 
            GpePosLib.CloseLibrary();
        }

        /// <summary>
        /// Opens the library with the current pathConfig, then returns the value that GetVersion
        /// reports.
        /// </summary>
        public int loadIface()
        {
            GpePosLib.OpenLibrary(pathConfig);
            int ret_value = GpePosLib.GetVersion();
            return ret_value;
        }
        public void setPathConfigIfNotEmpty(string pathConfig)
        {
            // A null or empty argument leaves the current path in place, which by default is
            // ./EcrCfg.ini.
            if (!string.IsNullOrEmpty(pathConfig))
                this.pathConfig = pathConfig;
        }

        // default callback for printing
        private int textPrinterRutine(string text, int codepage, int imd, int test)
        {
            // A non-zero test flag makes the call a probe that answers 0 without printing. Only
            // test 0 forwards the text, code page and imd value to the application handler.
            if (test == 0)
                return ecrPrinter(text, codepage, imd);
            else
                return 0;
        }

        // default callback for generalDialog
        private int generalDialogRutine(int dlgIdx, int test)
        {
            // Result codes for a real call (test 0): the application handler's result for the
            // signature dialog, and -1 for any other dialog. A probe with a non-zero test flag
            // gets 0 whatever the index.
            int retCode = -1;    //not supported dialog

            if (test == 0)
            {
                if (dlgIdx == GpeDialogIdx.DlgSignature)
                    retCode = ecrDlgSignature();
            }
            else
                retCode = 0; //dialog found but not performed

            return retCode;
        }

        // The delegates handed to the library; the library keeps only a function pointer.
        GpePosLib.pFcPrnCb printerRutine = null;
        GpePosLib.pFcDlgCb dialogRutine = null;

        /// <summary>
        /// The delegate passed to the library is kept in a field, so it lives as long as this
        /// wrapper object, which has to stay alive while callbacks can fire.
        /// </summary>
        public int regPrinter(prnCb inPrinter)
        {
            ecrPrinter = inPrinter;
            // ecrPrinter is assigned first, so the wrapper already has a target when the library
            // takes the callback. The value returned is the library's registration result.
            printerRutine = this.textPrinterRutine;
            return GpePosLib.RegisterPrintCB(printerRutine);
        }

        public int regDialog(dlgCb inDialog)
        {
            ecrDlgSignature = inDialog;
            // Same pattern as regPrinter: store the application handler, keep the library delegate
            // in a field, then register it.
            dialogRutine = this.generalDialogRutine;
            return GpePosLib.RegisterDialogCB(dialogRutine);

        }

        public PaymentResponse posPayment(int amount, int amountCashBack, int amountMealVoucher,
            int tipAmount, int currency, int variableSymbol, int specificSymbol,
            int constantSymbol, string refNr,  string invoiceNr,
            int clientID, string multiID)
        {
            PaymentResponse inPayment = null;


            //root Tree for payment, sents to GPE, response message is written to same Tree
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PURCHASE_CB_CID);
            // checkPositive throws only for a negative id. A root id of 0 goes on to the request
            // constructor, which throws if the input-tree handle it gets is zero.
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            // Arguments reach PaymentRequest in the order amount, meal voucher, cashback, tip.
            // Constructing the request writes the purchase tags into the input tree, so it has to
            // come before RunTransaction.
            PaymentRequest payment = new PaymentRequest(rootId, amount, amountMealVoucher, amountCashBack, tipAmount, currency,
                                            variableSymbol, specificSymbol, constantSymbol, refNr, invoiceNr, clientID, multiID);

            // The run uses the same transaction class as CreatePrmTree. Any non-zero result
            // throws, and no response is built.
            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PURCHASE_CB_CID, rootId),
                                               "Payment: transaction process failed\n");

            // The response reads the results the library wrote into the output tree of the same
            // root.
            inPayment = new PaymentResponse(rootId);

            return inPayment;
        }

        /// <summary>
        /// Gambling winnings payout: the request throws for a zero amount, and adds currency,
        /// reference and multi-ID only when they are set.
        /// </summary>
        public GamblingWinningsResponse posGamblingWinings(int amount, int currency, string refNr, string multiID)
        {
            GamblingWinningsResponse inGamblingWinnings = null;


            //root Tree for gambling winnings, sents to GPE, response message is written to same Tree
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_GAMBLING_WINNINGS);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            // Constructing the request throws for a zero amount before any transaction runs.
            GamblingWinningsRequest gamblingWinnings = new GamblingWinningsRequest(rootId, amount, currency, refNr, multiID);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_GAMBLING_WINNINGS, rootId),
                                               "Gambling Winnings: transaction process failed\n");

            inGamblingWinnings = new GamblingWinningsResponse(rootId);

            return inGamblingWinnings;
        }

        /// <summary>
        /// Purchase without cashback, run as GPE_TRX_PURCHASE_CID.
        /// </summary>
        public PaymentResponse posPayment(int amount, int amountMealVoucher, int tipAmount, int currency, int variableSymbol, int specificSymbol,
                                                        int constantSymbol, string refNr, string  invoiceNr,
                                                        int clientID, string multiID)
        {
            int ret = 0;
            PaymentResponse inPayment = null;


            //root Tree for payment, sents to GPE, response message is written to same Tree
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PURCHASE_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

           // This call passes no cashback argument, so it uses a different PaymentRequest
           // constructor from the cashback overload.
           PaymentRequest payment = new PaymentRequest(rootId, amount, amountMealVoucher, tipAmount, currency,
                                           variableSymbol, specificSymbol, constantSymbol, refNr, invoiceNr, clientID, multiID);


            // The result is kept in ret and checked on the next line, which has the same effect as
            // the inline form in the other methods.
            ret = GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PURCHASE_CID, rootId);

            EmptyTrx.checkNull(ret, "Payment: transaction process failed\n");

            inPayment = new PaymentResponse(rootId);

            return inPayment;
        }

        /// <summary>
        /// Refund: the same create, fill, run and wrap sequence under GPE_TRX_REFUND_CID, with the
        /// invoice number and symbols passed through to RefundRequest.
        /// </summary>
        public RefundResponse posRefund(int amount, int currency, int variableSymbol, int specificSymbol, int constantSymbol, string refNr,  string invoiceNr,
                                                        int clientID, string multiID)
        {
            RefundResponse inRefund = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_REFUND_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            RefundRequest refund = new RefundRequest(rootId, amount, currency, variableSymbol, specificSymbol, constantSymbol, refNr, invoiceNr,
                                                       clientID, multiID);


            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_REFUND_CID, rootId), "Refund: transaction process failed\n");

            inRefund = new RefundResponse(rootId);

            return inRefund;
        }
        /// <summary>
        /// Preauthorisation: PreauthorisationRequest adds currency, symbols and client ID only when
        /// non-zero, and reference and multi-ID only when non-empty.
        /// </summary>
        public PreauthorisationResponse posPreauth(int amount, int currency, int variableSymbol, int specificSymbol, int constantSymbol, string refNr, string invoiceNr, int clientID, string multiID)
        {
            PreauthorisationResponse inPreauth = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PREAUTH_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            PreauthorisationRequest preauth = new PreauthorisationRequest(rootId, amount, currency, variableSymbol,
                specificSymbol, constantSymbol, refNr, clientID, multiID);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PREAUTH_CID, rootId), "Preauthorisation: transaction process failed\n");

            inPreauth = new PreauthorisationResponse(rootId);

            return inPreauth;

        }
        /// <summary>
        /// Incremental preauthorisation: the terminal ID, last four digits, sequence number and
        /// date strings go unchanged to IncrementalPARequest together with the amount.
        /// </summary>
        public IncrementalPAResponse posIncPreauth(int amount, string tid, string lastFourDigits, string sequenceNumber, string date, string multiID)
        {
            IncrementalPAResponse incrementalPreauth = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_INC_PREAUTH_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");


            IncrementalPARequest incPreauth = new IncrementalPARequest(rootId, amount, tid, lastFourDigits, sequenceNumber, date, multiID);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_INC_PREAUTH_CID, rootId), "Incremental Preauthorisation: transaction process failed\n");

            incrementalPreauth = new IncrementalPAResponse(rootId);

            return incrementalPreauth;
        }

        /// <summary>
        /// Transaction cancellation takes the same set of arguments as posIncPreauth and runs under
        /// GPE_TRX_TRAN_CAN_EM_CID.
        /// </summary>
        public TransactionCancellationResponse posTranCan(int amount, string tid, string lastFourDigits, string sequenceNumber, string date, string multiID)
        {
            TransactionCancellationResponse transactionCanceling = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_TRAN_CAN_EM_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");


            TransactionCancellationRequest trCan = new TransactionCancellationRequest(rootId, amount, tid, lastFourDigits, sequenceNumber, date, multiID);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_TRAN_CAN_EM_CID, rootId), "Transaction Cancellation: transaction process failed\n");

            transactionCanceling = new TransactionCancellationResponse(rootId);

            return transactionCanceling;

        }
        /// <summary>
        /// Forced preauthorisation completion: the request gets false for its flag, plus the
        /// currency and approval code, and null for the terminal ID, last-four and date fields.
        /// </summary>
        public PreauthCompletionResponse posPreAuthCompletion(int amount, int tipAmount, int currency, string sequenceNumber, string approvalCode,
            int variableSymbol, int specificSymbol, int constantSymbol, string referenceNr, string invoiceNr, int clientID, string multiID)
        {

            PreauthCompletionResponse inPreauthCompl = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PRE_COMPL_FORCED_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            PreauthCompletionRequest preauthCompl = new PreauthCompletionRequest(rootId, false, amount, tipAmount, currency, null, null, null, sequenceNumber, approvalCode, variableSymbol, specificSymbol, constantSymbol, referenceNr,
                invoiceNr, clientID, multiID);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PRE_COMPL_FORCED_CID, rootId), "Preauthorisation Completion Forced: transaction process failed\n");

            inPreauthCompl = new PreauthCompletionResponse(rootId);

            return inPreauthCompl;

        }

        /// <summary>
        /// Completion under GPE_TRX_PRE_COMPL_EM_CID: the flag is true and currency is 0. Terminal
        /// ID, last four digits and date are supplied, while the approval code is null.
        /// </summary>
        public PreauthCompletionResponse posPreAuthCompletion(int amount, int tipAmount, string tid, string lastFourDigits, string sequenceNumber, string date,
            int variableSymbol, int specificSymbol, int constantSymbol, string referenceNr, string invoiceNr, int clientID, string multiID)
        {

            PreauthCompletionResponse inPreauthCompl = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PRE_COMPL_EM_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            PreauthCompletionRequest preauthCompl = new PreauthCompletionRequest(rootId, true, amount, tipAmount, 0, tid, lastFourDigits, date, sequenceNumber, null, variableSymbol, specificSymbol,
                constantSymbol, referenceNr, invoiceNr, clientID, multiID);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PRE_COMPL_EM_CID, rootId), "Preauthorisation Completion EM: transaction process failed\n");

            // This path uses the two-argument PreauthCompletionResponse constructor and passes
            // rootId for both arguments.
            inPreauthCompl = new PreauthCompletionResponse(rootId, rootId);

            return inPreauthCompl;

        }

        /// <summary>
        /// Quasi-cash: amount, tip, currency, reference and client ID go to QuasiCashRequest, and
        /// the run result is checked through ret as in posRLM.
        /// </summary>
        public QuasiCashResponse posQuasicash(int amount, int tipAmount, int currency, string refNr,
            int clientID, string multiID)
        {
            int ret = 0;
            QuasiCashResponse inQuasicash = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_QUASICASH);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            QuasiCashRequest quasicash = new QuasiCashRequest(rootId, amount, tipAmount, currency, refNr, clientID, multiID);

            ret = GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_QUASICASH, rootId);

            EmptyTrx.checkNull(ret, "QuasiCash: transaction process failed\n");

            inQuasicash = new QuasiCashResponse(rootId);

            return inQuasicash;
        }

        /// <summary>
        /// Void: the amount, cashback amount, currency, multi-ID and approval code go to
        /// VoidRequest under GPE_TRX_VOID_CID.
        /// </summary>
        public VoidResponse posVoid(int amount, int amountCB, int currency, string multiID, string approvalCode)
        {
            VoidResponse inVoid = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_VOID_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            VoidRequest voidRequest = new VoidRequest(rootId, amount, amountCB, currency, multiID, approvalCode);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_VOID_CID, rootId), "Void: transaction process failed\n");

            inVoid = new VoidResponse(rootId);

            return inVoid;
        }

        /// <summary>
        /// Subtotals and the four maintenance calls below take no caller data. Each builds its
        /// request from the root alone, and the response reads what the run returns.
        /// </summary>
        public SubTotalsResponse posSubTotals()
        {
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_SUB_TOTALS);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            SubTotalsRequest request = new SubTotalsRequest(rootId);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_SUB_TOTALS, rootId), "CloseTotals: transaction process failed\n");

            SubTotalsResponse response = new SubTotalsResponse(rootId);

            return response;
        }

        /// <summary>
        /// The CloseTotalsIn struct is passed by value; its counts and sums are written into a sum
        /// subtree before the run.
        /// </summary>
        public CloseTotalsResponse posCloseTotals(CloseTotalsIn inSum)
        {
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_CLOSE_TOTALS);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            // Throws if the sum subtree or any of its six tags cannot be added.
            CloseTotalsRequest request = new CloseTotalsRequest(rootId, inSum);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_CLOSE_TOTALS, rootId), "CloseTotals: transaction process failed\n");

            CloseTotalsResponse response = new CloseTotalsResponse(rootId);

            return response;
        }

        public HostHandshakeResponse posHostHandshake()
        {
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_HOST_HANDSHAKE);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            HostHandshakeRequest request = new HostHandshakeRequest(rootId);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_HOST_HANDSHAKE, rootId), "HostHandshake: transaction process failed\n");

            HostHandshakeResponse response = new HostHandshakeResponse(rootId);

            return response;
        }

        public TMSconnectResponse posTMSconnect()
        {
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_TMS_CONNECT);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            TMSconnectRequest request = new TMSconnectRequest(rootId);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_TMS_CONNECT, rootId), "TMSconnect: transaction process failed\n");

            TMSconnectResponse response = new TMSconnectResponse(rootId);

            return response;
        }

        public LastTMSconnectResponse posLastTMSconnect()
        {
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_LAST_TMS_CONNECT);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            LastTMSconnectRequest request = new LastTMSconnectRequest(rootId);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_LAST_TMS_CONNECT, rootId), "LastTMSconnect: transaction process failed\n");

            LastTMSconnectResponse response = new LastTMSconnectResponse(rootId);

            return response;
        }

        public InitResponse posInit()
        {
            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_INIT);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            InitRequest request = new InitRequest(rootId);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_INIT, rootId), "Init: transaction process failed\n");

            InitResponse response = new InitResponse(rootId);

            return response;
        }

        /// <summary>
        /// idOfTrans is the only caller input; it goes to RlmRequest, which is constructed before
        /// the run.
        /// </summary>
        public RlmResponse posRLM(string idOfTrans)
        {
            int ret = 0;
            RlmResponse inRlm = null;

            int rootId = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_RLM_CID);
            EmptyTrx.checkPositive(rootId, "Creation Root Tree Failed\n");

            RlmRequest rlm = new RlmRequest(rootId, idOfTrans);

            ret = GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_RLM_CID, rootId);

            EmptyTrx.checkNull(ret, "RLM: transaction process failed\n");

            inRlm = new RlmResponse(rootId);

            return inRlm;
        }



    }
}
