/*
 * Holds the last-TMS-connect reply: a response code and one extra-text field. The text is read
 * from prmTree into rsp_extraTxt in the constructor and again on every getExtraTxt call.
 */
using System.Text;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class LastTMSconnectResponse : EmptyTrx
    {
        private System.Text.StringBuilder rsp_extraTxt = new System.Text.StringBuilder(GpeTagLength.EXTRA_TEXT);

        private int respCode = 50;

        public LastTMSconnectResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_LAST_TMS_CONNECT)
        {
            // Unlike the other responses here, this one reads the extra text whatever the response
            // code is.
            respCode = getResponseCode();
                setExtraTxt();
        }

        private void setExtraTxt()
        {
            // The returned status is discarded here, so this read never fails construction; the
            // status is checked only in getExtraTxt.
            GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraTxt);
        }

        public StringBuilder getExtraTxt()
        {
            // This getter reads the tag again; an absent tag (-72) leaves the text empty, any
            // other failure throws.
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraTxt);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
                throw new CommonCADWrapperEx("LastTMSconnect: Resp.Data: Extra txt tag failed\n: " + rc);
            return rsp_extraTxt;
        }

        public override string ToString()
        {
            string ret = base.ToString();
            // Because getExtraTxt rereads and checks the tag, ToString can throw
            // CommonCADWrapperEx.
            ret += "Extra text: " + getExtraTxt().ToString() + "\n";
            return ret;
        }
    };
}
