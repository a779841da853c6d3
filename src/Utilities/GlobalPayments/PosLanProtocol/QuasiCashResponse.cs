/*
 * Reads the reply of a quasi-cash transaction out of the parameter tree that the base class builds
 * for the given root id, and copies each tag into its own field. The constructor first fetches the
 * response code. Tags are parsed only for codes from CAD_RC_OK up to CAD_RC_10; for any other code
 * every field keeps its initial value. Tags are read in a fixed sequence. Each setter either hands
 * the library result to checkNull or accepts only success or tag-not-found, so any other library
 * code surfaces as CommonCADWrapperEx and stops the constructor. Getters hand out the stored
 * buffers, and ToString prints them with card data passed through masking.
 */
using System.Text;

using DormeMex.ExtensionMethods;


namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class QuasiCashResponse : EmptyTrx
    {
        /// <summary>
        /// Each buffer gets its capacity from GpeTagLength for its tag and is filled in place by
        /// GpePosLib.GetStringTag; the fields are never reassigned, so every getter returns the
        /// same instance.
        /// </summary>
        StringBuilder rsp_authCode = new StringBuilder(GpeTagLength.AUTH_CODE);
        StringBuilder rsp_pan = new StringBuilder(GpeTagLength.PAN);
        StringBuilder rsp_expdate = new StringBuilder(GpeTagLength.EXP_DATE);
        StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        StringBuilder rsp_aid = new StringBuilder(GpeTagLength.AID);
        StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        StringBuilder rsp_token = new StringBuilder(GpeTagLength.TOKEN);
        StringBuilder rsp_sequenceNum = new StringBuilder(GpeTagLength.SEQUENCE_NO);
        StringBuilder rsp_extraText = new StringBuilder(GpeTagLength.EXTRA_TEXT);
        StringBuilder rsp_codePage = new StringBuilder(GpeTagLength.CODEPAGE);
        /// <summary>
        /// Stays 0 when the response code is out of range or the tip tag is absent.
        /// </summary>
        int tipAmount = 0;
        int respCode = 50; // request has not been processed yet

        public QuasiCashResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_QUASICASH)
        {
            // The code must be read before any tag, because it decides whether the rest of the
            // tree is parsed at all.
            respCode = getResponseCode();
            // Outside CAD_RC_OK..CAD_RC_10 the constructor returns early, so a caller sees empty
            // buffers and a zero tip rather than an exception.
            if (respCode > CADLib.CAD_RC_10 || respCode < CADLib.CAD_RC_OK) return;
            // The order matters when a setter fails: the first setter that throws leaves all later
            // fields unset.
            setTipAmount();
            setAuthCode();
            setAid();
            setPan();
            setExpiryDate();
            setCardName();
            setUniqueTrnId();
            setSequenceNum();
            setToken();
            setExtraText();
            setCodePage();
        }

        //---------------------------------
        //  FUCTIONS for parsing the response
        //--------------------------------

        private void setTipAmount()
        {
            // GetIntTag returns the tag value itself when it is zero or more and a status code
            // otherwise; for example a result of 250 becomes the tip, while a negative result is
            // treated as a status.
            int rc = GpePosLib.GetIntTag(prmTree, GpeRootTags.RTAG_TIP_AMT);
            if (rc >= 0)
            {
                tipAmount = rc;
                return;
            }
            // Reached only for negative results; a missing tag means no tip and is not an error.
            if (rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                tipAmount = 0;          // tag not found
            }
            else
            {
                // Any other negative status is a library failure and aborts construction.
                throw new CommonCADWrapperEx("Payment:Rsp: Tip amount tag failed\n");
            }
        }

        private void setAuthCode()
        {
            // Auth code, PAN, card name and transaction id are passed to checkNull, while the
            // remaining string tags accept CAD_TAG_NOT_FOUND as a normal outcome.
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, rsp_authCode), "QuasiCash:Rsp: Authcode tag failed\n");
        }

        private void setAid()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AID, rsp_aid);
            // Both success and a missing tag are accepted; every other return code throws.
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
                throw new CommonCADWrapperEx("QuasiCash:Rsp: AID tag failed\n");
        }
        private void setPan()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_PAN, rsp_pan), "QuasiCash:Rsp: PAN tag failed\n");
        }

        private void setExpiryDate()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("QuasiCash:Rsp: Expiry date tag failed\n");
            }
        }
        private void setCardName()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CARD, rsp_cardName), "QuasiCash:Rsp: Card tag failed\n");
        }
        private void setUniqueTrnId()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId), "QuasiCash:Rsp: uniqueTrn tag failed\n");
        }

        private void setToken()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TOKEN, rsp_token);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("QuasiCash:Rsp: Token tag failed\n");
            }
        }

        private void setSequenceNum()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("QuasiCash:Rsp: Sequence number tag failed\n");
            }
        }
        private void setCodePage()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("QuasiCash:Rsp: Codepage tag failed\n");
            }
        }
        private void setExtraText()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("QuasiCash:Rsp: Extra text tag failed\n");
            }
        }
        #region public members

        /// <summary>
        /// Returns the stored value; 0 means no tip, an out-of-range response or a missing tag.
        /// </summary>
        public int getTipAmount()
        {
            return tipAmount;
        }

        /// <summary>
        /// Returns the buffer itself, not a copy, so changes made by a caller show up in later
        /// ToString output.
        /// </summary>
        public StringBuilder getAuthCode()
        {
            return rsp_authCode;
        }

        public StringBuilder getPan()
        {
            return rsp_pan;
        }

        public StringBuilder  getAid()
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

        public StringBuilder getToken()
        {
            return rsp_token;
        }
        public StringBuilder getSequenceNumber()
        {
            return rsp_sequenceNum;
        }

        public StringBuilder getExtraText()
        {
            return rsp_extraText;
        }

        public StringBuilder getCodePage()
        {
            return rsp_codePage;
        }

        public override string ToString()
        {
            // Starts from the base description and appends one line per field, each ending in a
            // newline.
            string OutPuthString = base.ToString();
            OutPuthString += "Tip Amount: " + getTipAmount().ToString() + "\n";
            // Reads the code through getResponseCode again instead of using the stored respCode
            // field.
            OutPuthString += "RespCode: " + getResponseCode().ToString() + "\n";
            // PAN, expiry date and token go through the base masked helper, with 4 for the PAN and
            // 0 for the other two; the remaining fields are printed as stored.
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
/* end of Quasicashresponse.cs */
