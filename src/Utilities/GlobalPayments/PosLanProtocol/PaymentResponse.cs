/*
 * Reads a purchase reply out of the parameter tree inherited from EmptyTrx, which is built here
 * with EMPTY_OUT and the purchase class id. The constructor fetches the response code first and
 * parses tags only when that code lies between CAD_RC_OK and CAD_RC_10 inclusive. Each private
 * setter reads one tag, either into an int field or into a preallocated StringBuilder. Amount,
 * auth code, PAN, card name and unique transaction id are required, while the other tags may be
 * absent. The getters expose the parsed values and ToString assembles a masked dump of them.
 */
using System;
using System.Text;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class PaymentResponse : EmptyTrx
    {
        /// <summary>
        /// Each builder's GpeTagLength value is its initial capacity, not a length, so it starts
        /// empty. It is handed to GetStringTag to receive that tag's text, and its getter later
        /// returns this same instance.
        /// </summary>
        private StringBuilder rsp_authCode = new StringBuilder(GpeTagLength.AUTH_CODE);
        private StringBuilder rsp_pan = new StringBuilder(GpeTagLength.PAN);
        private StringBuilder rsp_expdate = new StringBuilder(GpeTagLength.EXP_DATE);
        private StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        private StringBuilder rsp_aid = new StringBuilder(GpeTagLength.AID);
        private StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        private StringBuilder rsp_seqNr = new StringBuilder(GpeTagLength.SEQ_NR);
        private StringBuilder rsp_token = new StringBuilder(GpeTagLength.TOKEN);
        private StringBuilder rsp_sequenceNum = new StringBuilder(GpeTagLength.SEQUENCE_NO);
        private StringBuilder rsp_extraText = new StringBuilder(GpeTagLength.EXTRA_TEXT);
        private StringBuilder rsp_codePage = new StringBuilder(GpeTagLength.CODEPAGE);
        /// <summary>
        /// Integer fields start at zero and stay there when parsing is skipped or an optional tag
        /// is missing, so 0 does not prove the tag was sent.
        /// </summary>
        private int rsp_mealVoucherAmt = 0;
        private int amount = 0;
        private int tipAmount = 0;
        private int respCode = 50;

        public PaymentResponse(int rootId)
               : base(rootId, EMPTY_OUT,
               GpeTrxClass.GPE_TRX_PURCHASE_CID)
        {
            // The code is read before any tag because the range test below decides whether any tag
            // is parsed at all.
            respCode = getResponseCode();
            // Outside the inclusive range CAD_RC_OK..CAD_RC_10 the constructor returns with every
            // field at its initializer: amounts 0 and all builders empty. Callers should check
            // getResponseCode before trusting the other getters.
            if ((respCode <= CADLib.CAD_RC_10) && (respCode >= CADLib.CAD_RC_OK))
            {
                // A setter that meets a code it does not accept throws, as setAmount does through
                // checkPositive and the optional setters do directly. That ends construction
                // before later setters run, so this order only decides which failure is reported
                // first.
                setAmount();
                setTipAmount();
                setAuthCode();

                setAid();
                setPan();
                setExpiryDate();
                setCardName();
                setUniqueTrnId();

                setSequenceNum();

                setToken();

                setMealVoucherAmt();
                setExtraText();
                setCodePage();          
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Mandatory tag: a negative return code, the tag missing included, throws.
        /// </summary>
        private void setAmount()
        {
            amount = GpePosLib.GetIntTag(prmTree,
                GpeRootTags.RTAG_AMT);
            checkPositive(amount, "Payment:Rsp: Amount tag failed\n");
        }

        /// <summary>
        /// Optional integer tag: GetIntTag returns the value itself when non-negative and a code
        /// otherwise. A tip of 150 yields 150, CAD_TAG_NOT_FOUND yields 0, and any other negative
        /// result throws, so callers cannot tell a zero tip from a missing one.
        /// </summary>
        private void setTipAmount()
        {
            int rc = GpePosLib.GetIntTag(prmTree,
                GpeRootTags.RTAG_TIP_AMT);
            if (rc >= 0)
            {
                tipAmount = rc;
            }
            else if(rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                tipAmount = 0;
                return;
            }
            else
            {
                throw new CommonCADWrapperEx("Payment:Rsp: Tip amount tag failed\n");
            }
        }

        /// <summary>
        /// Required tag: the return code goes straight to checkNull, without the CAD_TAG_NOT_FOUND
        /// allowance that the optional setters make.
        /// </summary>
        private void setAuthCode()
        {
            checkNull(GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_AUTH_CODE, rsp_authCode),
                    "Payment:Rsp: Authcode tag failed\n");
        }
        

        /// <summary>
        /// Optional string tag: CAD_RC_OK and CAD_TAG_NOT_FOUND are both accepted and any other
        /// code throws. A returned AID builder therefore does not by itself show that the tag was
        /// in the reply.
        /// </summary>
        private void setAid()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_AID, rsp_aid);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "Payment:Rsp: AID tag failed\n");
            }
        }

        /// <summary>
        /// PAN is required like the auth code; the full value is kept in rsp_pan and only ToString
        /// masks it.
        /// </summary>
        private void setPan()
        {
            checkNull(
                    GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_PAN, rsp_pan),
                    "Payment:Rsp: PAN tag failed\n");
        }

        /// <summary>
        /// Expiry date is optional, with the same two accepted codes as setAid.
        /// </summary>
        private void setExpiryDate()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_EXPIRDATE, rsp_expdate);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "Payment:Rsp: Expiry date tag failed\n");
            }
        }
        /// <summary>
        /// Card name, and below it the unique transaction id, are required and go through
        /// checkNull.
        /// </summary>
        private void setCardName()
        {
            checkNull(
                    GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_CARD, rsp_cardName),
                    "Payment:Rsp: Card tag failed\n");
        }
        private void setUniqueTrnId()
        {
            checkNull(
                    GpePosLib.GetStringTag(prmTree,
                            GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId),
                    "Payment:Rsp: uniqueTrn tag failed\n");
        }
        private void setSeqNr()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                    GpeRootTags.RTAG_SQNO, rsp_seqNr);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "Payment:Rsp: seqNr tag failed\n");
            }
        }
        /// <summary>
        /// Token is optional; the text is stored unmasked and getToken returns it as is.
        /// </summary>
        private void setToken()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                   GpeRootTags.RTAG_TOKEN, rsp_token);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx(
                        "Payment:Rsp: Token tag failed\n");
            }
        }

        /// <summary>
        /// Fills rsp_sequenceNum, the builder that getSequenceNumber returns. A missing tag is
        /// accepted.
        /// </summary>
        private void setSequenceNum()
        {
            int rc = GpePosLib.GetStringTag(prmTree,
                 GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if(rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Payment:Rsp: Sequence number tag failed\n");
            }
        }

        /// <summary>
        /// Same three-way rule as setTipAmount: a non-negative result is the amount,
        /// CAD_TAG_NOT_FOUND means 0, and other codes throw.
        /// </summary>
        private void setMealVoucherAmt()
        {
            int rc = GpePosLib.GetIntTag(prmTree,
                    GpeRootTags.RTAG_MEAL_AMT);
            if (rc >= 0)
            {
                rsp_mealVoucherAmt = rc;
            }
            else if(rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                rsp_mealVoucherAmt = 0;
                return;
            }
            else
            {
                throw new CommonCADWrapperEx("Payment:Rsp: Meal voucher amount tag failed\n");
            }
        }

        /// <summary>
        /// Code page and, below, extra text are optional strings with the usual two accepted codes.
        /// </summary>
        private void setCodePage()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if(rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Payment:Rsp: Codepage tag failed\n");
            }
        }

        private void setExtraText()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if(rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Payment:Rsp: Extra text tag failed\n");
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

        /// <summary>
        /// The StringBuilder getters hand out the live field, not a copy. A caller that edits it
        /// changes what later getters and ToString see.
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

        public int getMealVoucherAmt()
        {
            return rsp_mealVoucherAmt;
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
        /// A debug dump with the PAN masked to its last four digits and the expiry date and token
        /// hidden. getResponseCode is called again here instead of reading the cached respCode.
        /// </summary>
        public override String ToString()
        {
            // The base text comes first, followed by one "Label: value" line per field. Builders
            // are appended through their ToString by string concatenation.
            String result = base.ToString();
            result += "Amount: " + getAmount() + "\n";
            result += "RespCode: " + getResponseCode() + "\n";
            result += "PAN: " + masked(getPan(), 4) + "\n";
            result += "Expiry date: " + masked(getExpiryDate(), 0) + "\n";
            result += "Card product: " + getCardName() + "\n";
            result += "AID: " + getAid() + "\n";
            result += "AuthCode: " + getAuthCode() + "\n";
            result += "TrxId: " + getUniqueTrnId() + "\n";
            result += "Sequence Number: " + getSequenceNumber() + "\n";


            result += "Token: " + masked(getToken(), 0) + "\n";

            

            // Tip and meal voucher amounts print 0 whether the tag was absent or carried zero.
            result += "Tip Amount: " + getTipAmount() + "\n";

            result += "Meal voucher amount: " + getMealVoucherAmt() + "\n";
            result += "Extra text: " + getExtraText() + "\n";
            result += "CodePage: " + getCodePage() + "\n";

            return result;
        }

    }
}
