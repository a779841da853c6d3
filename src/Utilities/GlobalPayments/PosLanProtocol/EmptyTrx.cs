/*
 * Serves as the base for every request and response wrapper. The constructor binds the object to a
 * root's input tree for EMPTY_IN, or to its output tree for any other value, and throws if that
 * handle is 0. Readers fetch the common timestamp, terminal ID and response-code tags, and the
 * static checks turn native return codes into CommonCADWrapperEx.
 */
using System.Text;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class EmptyTrx
    {

        public const int EMPTY_IN = 0;
        public const int EMPTY_OUT = 1;

        protected int prmTree = 0;
        private int trxType = 0;

        private StringBuilder tid = new StringBuilder(GpeTagLength.TERMINAL_ID);
        private StringBuilder timestamp = new StringBuilder(GpeTagLength.TIMESTAMP);

        /// <summary>
        /// Holds 50 until getResponseCode runs. The approval tests read this field, so call
        /// getResponseCode or ToString first.
        /// </summary>
        private int respCode = 50;

        public EmptyTrx(int rootId, int inEmpty, int inTrx)
        {
            trxType = inTrx;

            if (inEmpty == EMPTY_IN)
                prmTree = GpePosLib.GetInputTree(rootId);
            else
                prmTree = GpePosLib.GetOutputTree(rootId);

            checkNotNull(prmTree, "EmptyTrn:in/outParamTree not valid\n");
        }

        public int getTrxType()
        {
            return this.trxType;
        }
        /// <summary>
        /// Fills the timestamp builder from the tree and returns the field itself, not a copy.
        /// </summary>
        public StringBuilder getTimeStamp()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TS, timestamp), "Payment: Resp.Data: Timestamp tag failed\n");
            return timestamp;
        }

        public StringBuilder getTid()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TID, tid), "Payment: Resp.Data: TID tag failed\n");
            return tid;
        }

        public int getResponseCode()
        {
            respCode = GpePosLib.GetIntTag(prmTree, GpeRootTags.RTAG_RESPCODE);
            // Only a negative code throws; 0 and positive codes are cached and returned.
            checkPositive(respCode, "Payment: Resp.Data: TID tag failed\n");
            return respCode;
        }

        public override string ToString()
        {
            string ret = "RespCode: "+getResponseCode().ToString()+"\n";
            ret = ret+"TimeStamp: " + getTimeStamp()+"\n";
            ret = ret + "TID: " + getTid() + "\n";
            return ret;
        }

        /// <summary>
        /// Card data as the text dumps show it: every character but the last visible ones becomes
        /// '*', so a PAN keeps its last four digits and an expiry date or token none.
        /// </summary>
        protected static string masked(StringBuilder value, int visible)
        {
            string text = value?.ToString() ?? "";
            // With "1234567890123456" and visible 4 the result is "************3456". With visible
            // 0 every character is masked, and null gives an empty string.
            int shown = System.Math.Min(visible, text.Length);
            return new string('*', text.Length - shown) + text.Substring(text.Length - shown);
        }

        public bool isTrxApporoved()
        {
            // Approved means CAD_RC_OK through CAD_RC_10 inclusive, judged on the cached respCode.
            if (respCode <= CADLib.CAD_RC_10 && respCode >= CADLib.CAD_RC_OK)
                return true;
            else
                return false;
        }

        public bool isTrxPartialApporoved()
        {
            if (respCode == CADLib.CAD_RC_10)
                return true;
            else
                return false;
        }

        public string trxResultString()
        {
            // Partial is tested first because a code equal to CAD_RC_10 also passes isTrxApporoved
            // whenever CAD_RC_OK is not above it, and would otherwise report APPROVED.
            if (isTrxPartialApporoved())
                return "PARTIAL APPROVED !!!";
            else if (isTrxApporoved())
                return "APPROVED";
            else
                return "DECLINED";
        }

        public static void checkNull(int inParam, string message)
        {
            // Treats 0 as success and throws on any other value, with that value appended to the
            // message after ": ".
            if (inParam != 0)
                throw new CommonCADWrapperEx(message + ": " + inParam);
        }

        public static void checkNotNull(int inParam, string message)
        {
            // Throws only on 0; used for handles such as prmTree and subtree ids.
            if (inParam == 0)
                throw new CommonCADWrapperEx(message + ": " + inParam);
        }

        public static void checkPositive(int inParam, string message)
        {
            if (inParam < 0)
                throw new CommonCADWrapperEx(message + ": " + inParam);
        }
    }
}
