/*
 * Reads an incremental preauthorisation reply from prmTree into a currency number and eight
 * StringBuilder fields. The constructor fetches the response code and, only when it lies between
 * CAD_RC_OK and CAD_RC_10 inclusive, runs the readers in order. String fields come from
 * GpePosLib.GetStringTag and currency from GetIntTag. The authorisation code, PAN, card name and
 * transaction id go through checkNull, while the expiry date, sequence number, code page and extra
 * text accept a missing tag.
 */
using System.Text;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class IncrementalPAResponse : EmptyTrx
    {
        /// <summary>
        /// Initial capacities come from GpeTagLength. When the response code is outside the
        /// accepted range, every builder stays empty.
        /// </summary>
        private System.Text.StringBuilder rsp_pan = new System.Text.StringBuilder(GpeTagLength.PAN);
        private System.Text.StringBuilder rsp_expdate = new System.Text.StringBuilder(GpeTagLength.EXP_DATE);
        private System.Text.StringBuilder rsp_authCode = new System.Text.StringBuilder(GpeTagLength.AUTH_CODE);
        private System.Text.StringBuilder rsp_cardName = new System.Text.StringBuilder(GpeTagLength.CARD_NAME);
        private System.Text.StringBuilder rsp_sequenceNum = new System.Text.StringBuilder(GpeTagLength.SEQUENCE_NO);
        private System.Text.StringBuilder rsp_uniqueTrnId = new System.Text.StringBuilder(GpeTagLength.TRX_ID);
        private System.Text.StringBuilder rsp_codePage = new System.Text.StringBuilder(GpeTagLength.CODEPAGE);
        private System.Text.StringBuilder rsp_extraText = new System.Text.StringBuilder(GpeTagLength.EXTRA_TEXT);

        /// <summary>
        /// Currency stays 0 both when the response code is out of range and when the currency tag
        /// is absent. A caller cannot tell either case apart from a reported 0.
        /// </summary>
        private int currency = 0;

        /// <summary>
        /// The default 50 is replaced by getResponseCode() in the constructor. Outside the
        /// constructor, the class calls getResponseCode() again instead of reading this field.
        /// </summary>
        private int respCode = 50;

        public IncrementalPAResponse(int rootId): base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_INC_PREAUTH_CID)
        {
            respCode = getResponseCode();
            if ((respCode <= CADLib.CAD_RC_10) && (respCode >= CADLib.CAD_RC_OK))
            {
                // An exception from any reader leaves construction unfinished, so readers later in
                // this order never run.
                setCurrency();
                setAuthCode();
                setPan();
                setExpiryDate();
                setCardName();
                setSequenceNum();
                setUniqueTrnId();
                setCodePage();
                setExtraText();
            }
        }

        private void setCurrency()
        {
            // GetIntTag returns either the value or a status. Any result of 0 or more is stored,
            // so a tag value of 5 gives currency 5. CAD_TAG_NOT_FOUND sets 0, and any other result
            // throws CommonCADWrapperEx.
            int ret = GpePosLib.GetIntTag(prmTree, GpeRootTags.RTAG_CUR);
            if (ret >= 0)
            {
                currency = ret;
            }
            else if (ret == CADLib.CAD_TAG_NOT_FOUND)
            {
                currency = 0;
            }
            else
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Meal voucher amount tag failed\n");
            }
        }

        private void setAuthCode()
        {
            // The status goes to checkNull with no exemption for CAD_TAG_NOT_FOUND. The PAN, card
            // name and transaction id readers are written the same way.
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, rsp_authCode),
                "Incremental PreAuthorisation:Rsp: Authcode tag failed\n");
        }

        private void setPan()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_PAN, rsp_pan),
               "Incremental PreAuthorisation:Rsp: PAN tag failed\n");
        }

        private void setExpiryDate()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
            // CAD_TAG_NOT_FOUND is accepted and leaves the builder empty, while any other status
            // besides CAD_RC_OK throws. The sequence number, code page and extra text readers
            // follow the same rule.
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Expiry date tag failed\n");
            }
        }

        private void setCardName()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CARD, rsp_cardName),
                "Incremental PreAuthorisation:Rsp: Card tag failed\n");
        }

        private void setSequenceNum()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Sequence number tag failed\n");
            }
        }

        private void setUniqueTrnId()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId),
                "Incremental PreAuthorisation:Rsp: uniqueTrn tag failed\n");
        }

        private void setCodePage()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Codepage tag failed\n");
            }
        }

        private void setExtraText()
        {
            int ret = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (ret != CADLib.CAD_RC_OK)
            {
                if (ret != CADLib.CAD_TAG_NOT_FOUND)
                    throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Extra text tag failed\n");
            }
        }

        /// <summary>
        /// Returns the stored int; no tag access happens here.
        /// </summary>
        public int getCurrency()
        {
            return currency;
        }

        /// <summary>
        /// Each getter returns the field's own StringBuilder rather than a copy, so edits by the
        /// caller show up in later getter calls and in ToString.
        /// </summary>
        public StringBuilder getAuthCode()
        {
            return rsp_authCode;
        }

        public StringBuilder getPan()
        {
            return rsp_pan;
        }

        public StringBuilder getExpiryDate()
        {
            return rsp_expdate;
        }

        public StringBuilder getCardName()
        {
            return rsp_cardName;
        }

        public StringBuilder getCodePage()
        {
            return rsp_codePage;
        }

        public StringBuilder getSequenceNumber()
        {
            return rsp_sequenceNum;
        }

        public StringBuilder getUniqueTrnId()
        {
            return rsp_uniqueTrnId;
        }

        public StringBuilder getExtraText()
        {
            return rsp_extraText;
        }

        public override string ToString()
        {
            string ret = base.ToString();
            // The PAN is passed to masked with 4 and the expiry date with 0. Currency is printed
            // as its number, and the other builders are printed as stored.
            ret += "RespCode: " + getResponseCode().ToString() + "\n";
            ret += "AuthCode: " + getAuthCode() + "\n";
            ret += "Sequence Number: " + getSequenceNumber() + "\n";
            ret += "TrxId: " + getUniqueTrnId() + "\n";
            ret += "Currency: " + getCurrency().ToString() + "\n";
            ret += "PAN: " + masked(getPan(), 4) + "\n";
            ret += "Expiry date: " + masked(getExpiryDate(), 0) + "\n";
            ret += "Card product: " + getCardName() + "\n";
            ret += "Extra text: " + getExtraText() + "\n";
            ret += "CodePage: " + getCodePage() + "\n";
            return ret;
        }
    };
}
