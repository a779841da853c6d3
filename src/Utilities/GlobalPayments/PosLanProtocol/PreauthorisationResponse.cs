/*
 * Parses the reply to a preauthorisation request, built on EmptyTrx with EMPTY_OUT and the
 * preauthorisation class id. The constructor reads the response code and parses tags only when it
 * falls between CAD_RC_OK and CAD_RC_10 inclusive. The amount is an optional integer, and no tip
 * or currency is read. Auth code, PAN, card name and unique transaction id are required, while
 * expiry date, AID, token, sequence number, extra text and code page may be missing. Getters
 * return the stored values and ToString produces a masked dump.
 */
using System;
using System.Text;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class PreauthorisationResponse : EmptyTrx
    {
        /// <summary>
        /// Builders start empty with a GpeTagLength capacity, are filled by GetStringTag, and are
        /// returned as the same instance by their getters.
        /// </summary>
        private StringBuilder rsp_pan = new StringBuilder(GpeTagLength.PAN);
        private StringBuilder rsp_expdate = new StringBuilder(GpeTagLength.EXP_DATE);
        private StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        private StringBuilder rsp_aid = new StringBuilder(GpeTagLength.AID);
        private StringBuilder rsp_token = new StringBuilder(GpeTagLength.TOKEN);
        private StringBuilder rsp_authCode = new StringBuilder(GpeTagLength.AUTH_CODE);
        private StringBuilder rsp_sequenceNum = new StringBuilder(GpeTagLength.SEQUENCE_NO);
        private StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        private StringBuilder rsp_extraText = new StringBuilder(GpeTagLength.EXTRA_TEXT);
        private StringBuilder rsp_codePage = new StringBuilder(GpeTagLength.CODEPAGE);

        /// <summary>
        /// Stays 0 when the amount tag is missing or when parsing is skipped.
        /// </summary>
        private int amount = 0;
        private int respCode = 50;

        public PreauthorisationResponse(int rootId)
            : base(rootId, EMPTY_OUT,
            GpeTrxClass.GPE_TRX_PREAUTH_CID)
        {
            // The code must be known first, because it decides whether any tag is parsed.
            respCode = getResponseCode();
            // Outside CAD_RC_OK..CAD_RC_10 nothing is parsed: amount stays 0 and every builder
            // stays empty.
            if ((respCode <= CADLib.CAD_RC_10) && (respCode >= CADLib.CAD_RC_OK))
            {
                // Each setter throws on a code it does not accept, which ends construction before
                // the setters after it run.
                setAmount();
                setAuthCode();
                setPan();
                setExpiryDate();
                setAid();
                setCardName();
                setToken();

                setSequenceNum();

                setUniqueTrnId();

                setExtraText();
                setCodePage();

            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Optional amount: a result of 2500 is stored as 2500, CAD_TAG_NOT_FOUND gives 0, and any
        /// other negative code throws.
        /// </summary>
        private void setAmount()
        {
            int rc = GpePosLib.GetIntTag(prmTree,
                    GpeRootTags.RTAG_AMT);
            if (rc >= 0)
            {
                amount = rc;
            }
            else if(rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                amount = 0;
                return;
            }
            else
            {
                throw new CommonCADWrapperEx("PreAuthorisation:Rsp: Meal voucher amount tag failed\n");
            }
        }
        /// <summary>
        /// Required tag: the code is passed to checkNull with no CAD_TAG_NOT_FOUND allowance.
        /// </summary>
        private void setAuthCode()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_AUTH_CODE, rsp_authCode),
                    "PreAuthorisation:Rsp: Authcode tag failed\n");
        }
        /// <summary>
        /// Optional sequence number: CAD_RC_OK and CAD_TAG_NOT_FOUND pass, and any other code
        /// throws.
        /// </summary>
        private void setSequenceNum()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                   GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation:Rsp: Sequence number tag failed\n");
            }
        }

        /// <summary>
        /// PAN is required; it is kept in full and only the dump masks it.
        /// </summary>
        private void setPan()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                        GpeRootTags.RTAG_PAN, rsp_pan),
                        "PreAuthorisation:Rsp: PAN tag failed\n");
        }
        /// <summary>
        /// Expiry date, AID and token below are optional and share the same two accepted codes.
        /// </summary>
        private void setExpiryDate()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                        GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "PreAuthorisation:Rsp: Expiry date tag failed\n");
            }
        }
        private void setAid()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_AID, rsp_aid);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "PreAuthorisation:Rsp: AID tag failed\n");
            }
        }
        /// <summary>
        /// Card name is required.
        /// </summary>
        private void setCardName()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_CARD, rsp_cardName),
                            "PreAuthorisation:Rsp: Card tag failed\n");
        }
        private void setToken()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                   GpeRootTags.RTAG_TOKEN, rsp_token);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation:Rsp: Token tag failed\n");
            }
        }

        /// <summary>
        /// The unique transaction id is required, like the auth code, PAN and card name.
        /// </summary>
        private void setUniqueTrnId()
        {
            checkNull(
                    GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId),
                    "PreAuthorisation:Rsp: uniqueTrn tag failed\n");
        }
        /// <summary>
        /// Extra text and code page are optional and are read last.
        /// </summary>
        private void setExtraText()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation:Rsp: Extra text tag failed\n");
            }
        }
        private void setCodePage()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation:Rsp: Codepage tag failed\n");
            }
        }
        public int getAmount()
        {
            return amount;
        }
        /// <summary>
        /// The StringBuilder getters return the live field, so caller edits affect later reads and
        /// the dump.
        /// </summary>
        public StringBuilder getPan()
        {
            return rsp_pan;
        }
        public StringBuilder getExpiryDate()
        {
            return rsp_expdate;
        }
        public StringBuilder getToken()
        {
            return rsp_token;
        }
        public StringBuilder getAid()
        {
            return rsp_aid;
        }
        public StringBuilder getCardName()
        {
            return rsp_cardName;
        }
        public StringBuilder getAuthCode()
        {
            return rsp_authCode;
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
        public StringBuilder getCodePage()
        {
            return rsp_codePage;
        }
        /// <summary>
        /// The dump masks the PAN, expiry date and token, and it queries the response code again rather
        /// than using the cached value.
        /// </summary>
        public override String ToString()
        {
            String result = base.ToString();
            result = result + "RespCode: " + getResponseCode() + "\n";
            result = result + "AuthCode: " + getAuthCode() + "\n";
            result = result + "Sequence Number: " + getSequenceNumber() + "\n";
            result = result + "TrxId: " + getUniqueTrnId() + "\n";
            // Amount prints 0 both for a missing tag and when parsing was skipped.
            result = result + "Amount: " + getAmount() + "\n";
            result = result + "PAN: " + masked(getPan(), 4) + "\n";
            result = result + "Expiry date: " + masked(getExpiryDate(), 0) + "\n";
            result = result + "AID: " + getAid() + "\n";
            result = result + "Card product: " + getCardName() + "\n";
            result = result + "Token: " + masked(getToken(), 0) + "\n";
            result = result + "Extra text: " + getExtraText() + "\n";
            result = result + "CodePage: " + getCodePage() + "\n";
            return result;
        }
    }
}
