/*
 * Parses the reply to a preauthorisation completion from the inherited parameter tree. Two
 * constructors cover the two modes: the one-argument form uses the forced class id and reads the
 * AID, and the two-argument form uses the EM class id and reads the currency instead. Both fetch
 * the response code first and parse tags only when it lies between CAD_RC_OK and CAD_RC_10
 * inclusive. Amount and tip are read as optional integers, and auth code, PAN, card name and
 * unique transaction id as required strings. Getters return the stored values and ToString builds
 * a masked dump.
 */
using System;
using System.Text;


namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class PreauthCompletionResponse : EmptyTrx
    {
        /// <summary>
        /// Initial capacities come from GpeTagLength, and the builders start empty. Each is filled
        /// by GetStringTag and returned as the same instance by its getter.
        /// </summary>
        private StringBuilder rsp_pan = new StringBuilder(GpeTagLength.PAN);
        private StringBuilder rsp_expdate = new StringBuilder(GpeTagLength.EXP_DATE);
        private StringBuilder rsp_token = new StringBuilder(GpeTagLength.TOKEN);
        private StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        private StringBuilder rsp_aid = new StringBuilder(GpeTagLength.AID);
        private StringBuilder rsp_authCode = new StringBuilder(GpeTagLength.AUTH_CODE);
        private StringBuilder rsp_sequenceNum = new StringBuilder(GpeTagLength.SEQUENCE_NO);
        private StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        private StringBuilder rsp_codePage = new StringBuilder(GpeTagLength.CODEPAGE);
        private StringBuilder rsp_extraText = new StringBuilder(GpeTagLength.EXTRA_TEXT);
        /// <summary>
        /// These stay 0 when parsing is skipped or the tag is absent. Currency is only ever set by
        /// the EM constructor.
        /// </summary>
        private int amount = 0;
        private int tipAmount = 0;
        private int currency = 0;
        private int respCode = 50;

        /// <summary>
        /// Forced-mode reply: setCurrency is not called on this path, so getCurrency stays 0.
        /// </summary>
        public PreauthCompletionResponse(int rootId)
            : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_PRE_COMPL_FORCED_CID)
        {
            // The code is fetched first because the range test decides whether any tag is parsed.
            respCode = getResponseCode();
            // An out-of-range code leaves every field at its initializer, so callers should check
            // getResponseCode before using the values.
            if ((respCode <= CADLib.CAD_RC_10) && (respCode >= CADLib.CAD_RC_OK))
            {
                // A setter that rejects a code throws and ends construction, so the order only
                // decides which failure surfaces first.
                setAmount();
                setTipAmount();
                setAuthCode();
                setPan();
                setExpiryDate();
                setToken();
                setCardName();
                // The AID is read only in this constructor; the EM form leaves rsp_aid empty.
                setAid();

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
        /// The second int argument only selects this overload, which reads the reply under the EM
        /// class id; its value does not matter.
        /// </summary>
        public PreauthCompletionResponse(int rootId, int dummy) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_PRE_COMPL_EM_CID)
        {
            respCode = getResponseCode();
            if ((respCode <= CADLib.CAD_RC_10) && (respCode >= CADLib.CAD_RC_OK))
            {
                setAmount();
                setTipAmount();
                // Currency is read only on this path, between the tip and the auth code.
                setCurrency();
                setAuthCode();
                setPan();
                setExpiryDate();
                setToken();
                setCardName();
                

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
        /// Here the amount is optional: -72 gives 0, unlike the purchase reply, where it is
        /// mandatory.
        /// </summary>
        private void setAmount()
        {
            int rc = GpePosLib.GetIntTag(prmTree,
                    GpeRootTags.RTAG_AMT);
            if (rc >= 0)
            {
                amount = rc;
            }
            else if (rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                amount = 0;
                return;
            }
            else
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: Meal voucher amount tag failed\n");
            }

        }

        /// <summary>
        /// Optional tip: a non-negative result is stored, CAD_TAG_NOT_FOUND gives 0, and any other
        /// negative code throws.
        /// </summary>
        private void setTipAmount()
        {
            int rc = GpePosLib.GetIntTag(prmTree,
                GpeRootTags.RTAG_TIP_AMT);
            if (rc >= 0)
            {
                tipAmount = rc;
            }
            else if (rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                tipAmount = 0;
                return;
            }
            else
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: Tip amount tag failed\n");
            }
        }

        /// <summary>
        /// Same rule as the tip: a result of 5 is stored as 5, CAD_TAG_NOT_FOUND gives 0, and other
        /// negative codes throw.
        /// </summary>
        private void setCurrency()
        {
            int rc = GpePosLib.GetIntTag(prmTree,
                    GpeRootTags.RTAG_CUR);
            if (rc >= 0)
            {
                currency = rc;
            }
            else if (rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                currency = 0;
                return;
            }
            else
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: Meal voucher amount tag failed\n");
            }

        }

        /// <summary>
        /// Required tag: the code goes straight to checkNull, with no separate CAD_TAG_NOT_FOUND
        /// case.
        /// </summary>
        private void setAuthCode()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_AUTH_CODE, rsp_authCode),
                    "PreAuthorisation Completion:Rsp: Authcode tag failed\n");
        }
        /// <summary>
        /// PAN is required; the full value is kept and only ToString masks it.
        /// </summary>
        private void setPan()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                        GpeRootTags.RTAG_PAN, rsp_pan),
                        "PreAuthorisation Completion:Rsp: PAN tag failed\n");
        }
        /// <summary>
        /// Expiry date is optional: CAD_RC_OK and CAD_TAG_NOT_FOUND pass, and anything else throws.
        /// </summary>
        private void setExpiryDate()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                        GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "PreAuthorisation Completion:Rsp: Expiry date tag failed\n");
            }
        }
        /// <summary>
        /// Token is optional and is stored unmasked for getToken.
        /// </summary>
        private void setToken()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                   GpeRootTags.RTAG_TOKEN, rsp_token);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "PreAuthorisation Completion:Rsp: Token tag failed\n");
            }
        }

        /// <summary>
        /// Card name is required and goes through checkNull.
        /// </summary>
        private void setCardName()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_CARD, rsp_cardName),
                            "PreAuthorisation Completion:Rsp: Card tag failed\n");
        }
        /// <summary>
        /// Optional AID with the usual two accepted codes; this setter is called only by the forced
        /// constructor.
        /// </summary>
        private void setAid()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_AID, rsp_aid);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: AID tag failed\n");
            }
        }

        /// <summary>
        /// Code page, sequence number and extra text are optional strings with the same
        /// accept-or-throw rule.
        /// </summary>
        private void setCodePage()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: Codepage tag failed\n");
            }
        }

        private void setSequenceNum()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: Sequence number tag failed\n");
            }
        }
        /// <summary>
        /// The unique transaction id is required, like the auth code and PAN.
        /// </summary>
        private void setUniqueTrnId()
        {
            checkNull(
                    GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId),
                    "PreAuthorisation Completion:Rsp: uniqueTrn tag failed\n");
        }
        private void setExtraText()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("PreAuthorisation Completion:Rsp: Extra text tag failed\n");
            }
        }

        public int getAmount()
        {
            return amount;
        }
        public int getTipAmount()
        {
            return tipAmount;
        }
        public int getCurrency()
        {
            return currency;
        }
        /// <summary>
        /// The StringBuilder getters return the live field, so edits by a caller show up in later
        /// getters and in ToString.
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
        public StringBuilder getToken()
        {
            return rsp_token;
        }
        public StringBuilder getCardName()
        {
            return rsp_cardName;
        }
        public StringBuilder getAid()
        {
            return rsp_aid;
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

        /// <summary>
        /// The field order differs from the purchase dump. The PAN is masked to its last four
        /// digits, the expiry date and token hidden, and it calls getResponseCode again.
        /// </summary>
        public override String ToString()
        {
            // Currency prints in both modes, showing 0 for forced replies; the AID likewise prints
            // empty for EM replies.
            String result = base.ToString();
            result = result + "RespCode: " + getResponseCode() + "\n";
            result = result + "AuthCode: " + getAuthCode() + "\n";
            result = result + "Sequence Number: " + getSequenceNumber() + "\n";
            result = result + "Currency: " + getCurrency() + "\n";
            result = result + "TrxId: " + getUniqueTrnId() + "\n";
            result = result + "Amount: " + getAmount() + "\n";
            result = result + "Tip Amount: " + getTipAmount() + "\n";
            result = result + "PAN: " + masked(getPan(), 4) + "\n";
            result = result + "Expiry date: " + masked(getExpiryDate(), 0) + "\n";
            result = result + "Token: " + masked(getToken(), 0) + "\n";
            result = result + "AID: " + getAid() + "\n";
            result = result + "Card product: " + getCardName() + "\n";
            result = result + "Extra text: " + getExtraText() + "\n";
            result = result + "CodePage: " + getCodePage() + "\n";
            return result;
        }
    }
}
