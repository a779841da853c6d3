/*
 * Reads a gambling-winnings reply out of the EmptyTrx tag tree, prmTree, and exposes each field as
 * a StringBuilder. The constructor fetches the response code first. Only when that code lies
 * between CADLib.CAD_RC_OK and CADLib.CAD_RC_10 inclusive does it run the field readers, in fixed
 * order, each filling its own builder through GpePosLib.GetStringTag. Otherwise every builder
 * stays empty. ToString reports the code and all fields, passing PAN, expiry date and token
 * through masked.
 */
using System.Text;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class GamblingWinningsResponse : EmptyTrx
    {
        /// <summary>
        /// Each builder starts empty, with an initial capacity from GpeTagLength (for example 20
        /// for the PAN, 67 for the token, 101 for the extra text). Only its matching set method
        /// fills it.
        /// </summary>
        private System.Text.StringBuilder rsp_authCode = new System.Text.StringBuilder(GpeTagLength.AUTH_CODE);
        private System.Text.StringBuilder rsp_pan = new System.Text.StringBuilder(GpeTagLength.PAN);
        private System.Text.StringBuilder rsp_expdate = new System.Text.StringBuilder(GpeTagLength.EXP_DATE);
        private System.Text.StringBuilder rsp_token = new System.Text.StringBuilder(GpeTagLength.TOKEN);
        private System.Text.StringBuilder rsp_cardName = new System.Text.StringBuilder(GpeTagLength.CARD_NAME);
        private System.Text.StringBuilder rsp_aid = new System.Text.StringBuilder(GpeTagLength.AID);
        private System.Text.StringBuilder rsp_sequenceNum = new System.Text.StringBuilder(GpeTagLength.SEQUENCE_NO);
        private System.Text.StringBuilder rsp_uniqueTrnId = new System.Text.StringBuilder(GpeTagLength.TRX_ID);
        private System.Text.StringBuilder rsp_codePage = new System.Text.StringBuilder(GpeTagLength.CODEPAGE);
        private System.Text.StringBuilder rsp_extraText = new System.Text.StringBuilder(GpeTagLength.EXTRA_TEXT);

        /// <summary>
        /// The default 50 is overwritten in the constructor by getResponseCode(). ToString queries
        /// getResponseCode() again rather than reading this field.
        /// </summary>
        private int respCode = 50;

        /// <summary>
        /// The base constructor runs before this body, so the reads below query prmTree as EmptyTrx
        /// set it up for EMPTY_OUT and GPE_TRX_GAMBLING_WINNINGS.
        /// </summary>
        public GamblingWinningsResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_GAMBLING_WINNINGS)
        {
            respCode = getResponseCode();
            // This is an inclusive range test: a code equal to CAD_RC_OK or to CAD_RC_10 reads the
            // fields. Any code outside the range skips all ten readers, so the getters return
            // empty builders rather than failing.
            if ((respCode <= CADLib.CAD_RC_10) && (respCode >= CADLib.CAD_RC_OK))
            {
                // An exception from any reader propagates out of the constructor. Fields later in
                // this order are then never read, and the caller gets no object.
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
        }

        private void setAuthCode()
        {
            // The authorisation code, PAN, card name and transaction id pass their status to
            // checkNull with no exemption for CAD_TAG_NOT_FOUND, unlike the readers that test the
            // status themselves.
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, rsp_authCode),
                "Gambling Winnings:Rsp: Authcode tag failed\n");
        }

        private void setAid()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AID, rsp_aid);
            // This field is optional. CAD_TAG_NOT_FOUND is accepted and leaves rsp_aid empty,
            // while any other status besides CAD_RC_OK throws CommonCADWrapperEx. The expiry date,
            // token, sequence number, code page and extra text readers follow the same rule.
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Gambling Winnings:Rsp: AID tag failed\n");
            }
        }

        private void setPan()
        {
             checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_PAN, rsp_pan),
                "Gambling Winnings:Rsp: PAN tag failed\n");
        }

         private void setExpiryDate()
        {
             int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
             if (ret != CADLib.CAD_RC_OK)
             {
                 if (ret != CADLib.CAD_TAG_NOT_FOUND)
                     throw new CommonCADWrapperEx("Gambling Winnings:Rsp: Expiry date tag failed\n"); 
             }
        }

        private void setCardName()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CARD, rsp_cardName),
                "Gambling Winnings:Rsp: Card tag failed\n");
        }

        private void setUniqueTrnId()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId),
                "Gambling Winnings:Rsp: uniqueTrn tag failed\n");
        }

        private void setToken()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TOKEN, rsp_token);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Gambling Winnings:Rsp: Token tag failed\n");
            }
        }

        private void setSequenceNum()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Gambling Winnings:Rsp: Sequence number tag failed\n");
            }
        }

        private void setCodePage()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Gambling Winnings:Rsp: Codepage tag failed\n");
            }
        }

        private void setExtraText()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Gambling Winnings:Rsp: Extra text tag failed\n");
            }
        }

        /// <summary>
        /// Each getter returns the field's own StringBuilder, not a copy. A caller that edits it
        /// changes what this object and its ToString report afterwards.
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
            string ret = base.ToString();
            ret += "RespCode: " + getResponseCode().ToString() + "\n";
            // The PAN goes to masked with 4, and the expiry date and token with 0. The other
            // builders are printed as stored, and concatenation takes their text through
            // StringBuilder.ToString.
            ret += "PAN: " + masked(getPan(), 4) + "\n";
            ret += "Expiry date: " + masked(getExpiryDate(), 0) + "\n";
            ret += "Card product: " + getCardName() + "\n";
            ret += "AID: " + getAid() + "\n";
            ret += "AuthCode: " + getAuthCode() + "\n";
            ret += "TrxId: " + getUniqueTrnId() + "\n";
            ret += "Sequence Number: " + getSequenceNumber() + "\n";
            ret += "Token: " + masked(getToken(), 0) + "\n";
            ret += "Extra text: " + getExtraText() + "\n";
            ret += "CodePage: " + getCodePage() + "\n";
            return ret;
        }
    };
}
