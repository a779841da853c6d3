/*
 * Declares the integer codes shared by the POS LAN protocol classes: transaction classes handed to
 * EmptyTrx, root tag ids used with the GpePosLib tag calls, sub-tag ids, dialog indices and buffer
 * lengths. Every value is a public static int field on a struct, read as, for example,
 * GpeTrxClass.GPE_TRX_INIT. These are fields rather than compile-time constants, so they cannot
 * appear where C# requires a constant, such as a switch case label.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol {

    /// <summary>
    /// Transaction class ids run from 0 to 19. Each request and response type passes one of them to
    /// EmptyTrx, and a request and its matching response use the same id, for example 13 for both
    /// host handshake classes.
    /// </summary>
    public struct GpeTrxClass
    {
        public static int GPE_TRX_UNDEFINED_CID = 0;
        public static int GPE_TRX_PURCHASE_CID = 1;
        public static int GPE_TRX_PURCHASE_CB_CID = 2;
        public static int GPE_TRX_REFUND_CID = 3;
        public static int GPE_TRX_VOID_CID = 4;
        public static int GPE_TRX_PREAUTH_CID = 5;
        public static int GPE_TRX_INC_PREAUTH_CID = 6;
        public static int GPE_TRX_PRE_COMPL_FORCED_CID = 7;
        public static int GPE_TRX_PRE_COMPL_EM_CID = 8;
        public static int GPE_TRX_TRAN_CAN_EM_CID = 9;
        public static int GPE_TRX_CLOSE_TOTALS = 10;
        public static int GPE_TRX_SUB_TOTALS = 11;
        public static int GPE_TRX_RLM_CID = 12;
        public static int GPE_TRX_HOST_HANDSHAKE = 13;
        public static int GPE_TRX_TMS_CONNECT = 14;
        public static int GPE_TRX_LAST_TMS_CONNECT = 15;
        public static int GPE_TRX_INIT = 16;
        public static int GPE_TRX_GAMBLING_WINNINGS = 17;
        public static int GPE_TRX_QUASICASH = 18;
        public static int GPE_TRX_NOT_UNKNOWN_CID = 19;
    }

    /// <summary>
    /// Root tag ids run from 0 to 34, plus 99 for RTAG_END. Requests write fields with AddIntTag or
    /// AddStringTag, and responses read them with GetStringTag or GetIntTag, using these same
    /// numbers.
    /// </summary>
    public struct GpeRootTags
    {
        public static int RTAG_ROOT = 0;
        public static int RTAG_TID = 1;
        public static int RTAG_TS = 2;
        public static int RTAG_AMT = 3;
        public static int RTAG_CB_AMT = 4;
        public static int RTAG_CUR = 5;
        public static int RTAG_AUTH_CODE = 6;
        public static int RTAG_CARD = 7;
        public static int RTAG_PAN = 8;
        public static int RTAG_RESPCODE = 9;
        public static int RTAG_INVOICE_NO = 10;
        public static int RTAG_EXPIRDATE = 11;
        public static int RTAG_CODEPAGE = 12;
        public static int RTAG_AID = 13;
        public static int RTAG_SQNO = 14;
        public static int RTAG_TRXNO = 15;
        public static int RTAG_SUM = 16;
        public static int RTAG_RECEIPT_1 = 17;
        public static int RTAG_RECEIPT_2 = 18;
        public static int RTAG_MEAL_AMT = 19;
        public static int RTAG_VS = 20;
        public static int RTAG_SS = 21;
        public static int RTAG_KS = 22;
        public static int RTAG_CLIENTID = 23;
        public static int RTAG_MULTIID = 24;
        public static int RTAG_TOKEN = 25;
        public static int RTAG_SEQ_NUM = 26;
        public static int RTAG_EXTRA_TEXT = 27;
        public static int RTAG_REF_NUM = 28;
        public static int RTAG_TRNTYPE = 29;
        public static int RTAG_TXTPRN = 30;
        public static int RTAG_EM_DATE = 31;
        public static int RTAG_EM_TID = 32;
        public static int RTAG_EM_PAN = 33;
        public static int RTAG_TIP_AMT = 34;
        public static int RTAG_END = 99;
    }
    /// <summary>
    /// Sub-tag ids lie between 100 and 199, so they never collide with the root tag ids, which stay
    /// below 100.
    /// </summary>
    public struct GpeSubTags
    {
        public static int STAG_SUM_ROOT = 100;
        public static int STAG_DEBIT_COUNT = 101;
        public static int STAG_DEBIT_SUM = 102;
        public static int STAG_CREDIT_COUNT = 103;
        public static int STAG_CREDIT_SUM = 104;
        public static int STAG_CB_COUNT = 105;
        public static int STAG_CB_SUM = 106;
        public static int STAG_SUM_END = 199;
    }
    public struct GpeDialogIdx
    {
        public static int DlgNone = 0;
        public static int DlgSignature = 1;
    }

    /// <summary>
    /// The response classes use these as initial StringBuilder capacities, for example AUTH_CODE 9
    /// and EXP_DATE 5. SEQ_NR (11) and SEQUENCE_NO (10) are separate entries, and the responses
    /// here size the sequence number with SEQUENCE_NO.
    /// </summary>
    public struct GpeTagLength
    {
        public static int TERMINAL_ID = 9;
        public static int TIMESTAMP = 13;
        public static int AUTH_CODE = 9;
        public static int CARD_NAME = 21;
        public static int PAN = 20;
        public static int INVOICE_NR = 11;
        public static int EXP_DATE = 5;
        public static int AID = 25;
        public static int SEQ_NR = 11;
        public static int TRX_ID = 13;
        public static int TOKEN = 67;
        public static int SEQUENCE_NO = 10;
        public static int MEAL_VOUCHER_AMT = 19;
        public static int EXTRA_TEXT = 101;
        public static int CODEPAGE = 11;
    }

    /// <summary>
    /// Three lengths of 20 each, kept apart from the root-tag lengths in GpeTagLength.
    /// </summary>
    public struct GpeSumTagLength
    {
        public static int DEBIT_SUM = 20;
        public static int CREDIT_SUM = 20;
        public static int CB_SUM = 20;
    }
}
