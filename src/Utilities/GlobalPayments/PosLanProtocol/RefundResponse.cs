/*
 * Reads a refund reply from the parameter tree that the base class creates for the given root id.
 * The constructor reads the response code and parses tags only when it lies between CAD_RC_OK and
 * CAD_RC_10; otherwise every buffer keeps its initial state. Auth code, PAN, card name and
 * transaction id go through checkNull. AID, expiry date, token, sequence number, code page and
 * extra text accept a missing tag and throw CommonCADWrapperEx on any other failure. ToString
 * lists the parsed values with card data masked.
 */
using System.Text;

using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class RefundResponse : EmptyTrx
    {
        /// <summary>
        /// Capacities come from GpeTagLength; GetStringTag writes into these buffers in place, and
        /// they are never replaced.
        /// </summary>
        StringBuilder rsp_pan = new StringBuilder(GpeTagLength.PAN);
        StringBuilder rsp_expdate = new StringBuilder(GpeTagLength.EXP_DATE);
        StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        StringBuilder rsp_aid = new StringBuilder(GpeTagLength.AID);
        StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        StringBuilder rsp_seqNr = new StringBuilder(GpeTagLength.SEQ_NR);
        StringBuilder rsp_authCode = new StringBuilder(GpeTagLength.AUTH_CODE);
        StringBuilder rsp_sequenceNum = new StringBuilder(GpeTagLength.SEQUENCE_NO);
        StringBuilder rsp_token = new StringBuilder(GpeTagLength.TOKEN);
        StringBuilder rsp_codePage = new StringBuilder(GpeTagLength.CODEPAGE);
        StringBuilder rsp_extraText = new StringBuilder(GpeTagLength.EXTRA_TEXT);
        int respCode = 50;
        public RefundResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_REFUND_CID)
        {
            // Must come first, since it decides whether any other tag is read.
            respCode = getResponseCode();
            // An out-of-range code returns quietly instead of throwing, so callers must check
            // getResponseCode before trusting the other getters.
            if (respCode > CADLib.CAD_RC_10 || respCode < CADLib.CAD_RC_OK)
            {
                return;
            }

            // A throw from any setter ends construction, and the setters after it never run.
            setAuthCode();
            setPan();
            setExpiryDate();
            setCardName();
            setAid();
            setUniqueTrnId();
            setToken();
            setSequenceNum();
            setCodePage();
            setExtraText();
        }

        //---------------------------------
        //  FUCTIONS for parsing the response
        //--------------------------------

        private void setAuthCode()
        {
            // The library return code goes to checkNull together with a message naming the failed
            // tag.
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, rsp_authCode), "Refund:Rsp: Authcode tag failed\n");
        }
        private void setPan()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_PAN, rsp_pan), "Refund:Rsp: PAN tag failed\n");
        }

        private void setAid()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AID, rsp_aid);
            // Success and a missing tag both pass; any other code raises.
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
                throw new CommonCADWrapperEx("Refund:Rsp: AID tag failed\n");
        }

        private void setExpiryDate()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Refund:Rsp: Expiry date tag failed\n");
            }
        }
        private void setCardName()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CARD, rsp_cardName), "Refund:Rsp: Card tag failed\n");
        }
        private void setUniqueTrnId()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId), "Refund:Rsp: uniqueTrn tag failed\n");
        }
        private void setSeqNr()
        {
            int rsp = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_SQNO, rsp_seqNr);
            if (rsp != CADLib.CAD_RC_OK && rsp != CADLib.CAD_TAG_NOT_FOUND)
                throw new CommonCADWrapperEx("Refund:Rsp: seqNr tag failed\n");
        }
        /// <summary>
        /// The token is optional: without the tag, construction still succeeds.
        /// </summary>
        private void setToken()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TOKEN, rsp_token);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Refund:Rsp: Token tag failed\n");
            }
        }
        private void setCodePage()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Refund:Rsp: Codepage tag failed\n");
            }
        }
        /// <summary>
        /// Reads RTAG_SEQ_NUM and treats it like the other optional tags.
        /// </summary>
        private void setSequenceNum()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Refund:Rsp: Sequence number tag failed\n");
            }
        }
        private void setExtraText()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Payment:Rsp: Extra text tag failed\n");
            }
        }
        #region public members

        /// <summary>
        /// Returns the stored buffer, not a copy, so edits by the caller affect ToString.
        /// </summary>
        public StringBuilder getAuthCode()
        {
            return rsp_authCode;
        }
        public StringBuilder getPan()
        {
            return rsp_pan;
        }

        public StringBuilder getAid()
        {
            return rsp_aid;
        }

        public StringBuilder getExpiryDate()
        {
            return rsp_expdate;
        }

        public StringBuilder getCardName()
        {
            return rsp_cardName;
        }
        public StringBuilder getUniqueTrnId()
        {
            return rsp_uniqueTrnId;
        }

        public StringBuilder getSeqNr()
        {
            return rsp_seqNr;
        }

        public StringBuilder getToken()
        {
            return rsp_token;
        }
        public StringBuilder getSequenceNumber()
        {
            return rsp_sequenceNum;
        }
        public StringBuilder getCodePage()
        {
            return rsp_codePage;
        }
        public StringBuilder getExtraText()
        {
            return rsp_extraText;
        }

        public override string ToString()
        {
            // Builds on the base text with one line per field; the response code is read again
            // through getResponseCode.
            string OutPuthString = base.ToString();
            OutPuthString += "RespCode: " + getResponseCode().ToString() + "\n";
            // The PAN passes 4 to the base masked helper, while expiry date and token pass 0; the
            // other fields are printed unchanged.
            OutPuthString += "PAN: " + masked(getPan(), 4) + "\n";
            OutPuthString += "Expiry date: " + masked(getExpiryDate(), 0) + "\n";
            OutPuthString += "Card product: " + getCardName()?.ToString() + "\n";
            OutPuthString += "AID: " + getAid()?.ToString() + "\n";
            OutPuthString += "AuthCode: " + getAuthCode()?.ToString() + "\n";
            OutPuthString += "TrxId: " + getUniqueTrnId()?.ToString() + "\n";
            OutPuthString += "Sequence Number: " + getSequenceNumber()?.ToString() + "\n";
            OutPuthString += "Token: " + masked(getToken(), 0) + "\n";
            OutPuthString += "Extra text: " + getExtraText()?.ToString() + "\n";
            OutPuthString += "CodePage: " + getCodePage()?.ToString() + "\n";
            return OutPuthString;
        }

        #endregion
    }
}
/* end of Refundresponse.cs */
