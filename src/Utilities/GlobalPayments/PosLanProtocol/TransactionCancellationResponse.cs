/*
 * Reads a transaction cancellation reply from the base class parameter tree for the root id. After
 * the response code is read, parsing continues only for codes between CAD_RC_OK and CAD_RC_10. The
 * currency then comes from an integer tag, and card name, sequence number, transaction id, code
 * page and extra text come from string tags. Every tag here is optional: a missing one is
 * accepted, while any other failure throws CommonCADWrapperEx and ends construction. ToString
 * prints the parsed values; this reply has no PAN field, so nothing is masked.
 */
using System.Text;

using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class TransactionCancellationResponse : EmptyTrx
    {
        StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        StringBuilder rsp_sequenceNum = new StringBuilder(GpeTagLength.SEQUENCE_NO);
        StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        StringBuilder rsp_codePage = new StringBuilder(GpeTagLength.CODEPAGE);
        StringBuilder rsp_extraText = new StringBuilder(GpeTagLength.EXTRA_TEXT);

        /// <summary>
        /// Stays 0 when the response code is out of range or the currency tag is absent.
        /// </summary>
        int currency = 0;
        int respCode = 50; // request has not been processed yet

        public TransactionCancellationResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_TRAN_CAN_EM_CID)
        {
            respCode = getResponseCode();
            // Out-of-range codes return early without error, leaving all buffers empty and the
            // currency at 0.
            if (respCode > CADLib.CAD_RC_10 || respCode < CADLib.CAD_RC_OK) return;
            setCurrency();
            setCardName();
            setSequenceNum();
            setUniqueTrnId();
            setCodePage();
            setExtraText();
        }

        private void setCurrency()
        {
            // GetIntTag returns the value when it is zero or more and a status otherwise; for
            // example a result of 5 is stored directly as the currency.
            int rc = GpePosLib.GetIntTag(prmTree, GpeRootTags.RTAG_CUR);
            if (rc >= 0)
            {
                currency = rc;
                return;
            }
            // Only negative results get here; an absent tag means currency 0.
            if (rc == CADLib.CAD_TAG_NOT_FOUND)
            {
                currency = 0;          // tag not found
            }
            else
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Meal voucher amount tag failed\n");
            }
        }

        private void setCardName()
        {
            // In this reply the card name is optional, unlike the responses that pass it to
            // checkNull.
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CARD, rsp_cardName);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Card tag failed\n");
            }
        }

        private void setSequenceNum()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, rsp_sequenceNum);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Sequence number tag failed\n");
            }
        }

        private void setUniqueTrnId()
        {
            // The transaction id is optional here too, so a missing RTAG_TRXNO does not stop
            // construction.
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: uniqueTrn tag failed\n");
            }
        }

        private void setCodePage()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CODEPAGE, rsp_codePage);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Codepage tag failed\n");
            }
        }

        private void setExtraText()
        {
            int rc = GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_EXTRA_TEXT, rsp_extraText);
            if (rc != CADLib.CAD_RC_OK && rc != CADLib.CAD_TAG_NOT_FOUND)
            {
                throw new CommonCADWrapperEx("Incremental PreAuthorisation:Rsp: Extra text tag failed\n");
            }
        }
        #region public members

        public int getCurrency()
        {
            return currency;
        }

        /// <summary>
        /// Returns the stored buffer, not a copy.
        /// </summary>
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
            // Starts from the base text and adds one line per field, reading the response code
            // again through getResponseCode.
            string OutPuthString = base.ToString();
            OutPuthString += "RespCode: " + getResponseCode().ToString() + "\n";
            OutPuthString += "Sequence Number: " + getSequenceNumber()?.ToString() + "\n";
            OutPuthString += "TrxId: " + getUniqueTrnId()?.ToString() + "\n";
            OutPuthString += "Currency: " + getCurrency().ToString() + "\n";
            OutPuthString += "Card product: " + getCardName()?.ToString() + "\n";
            OutPuthString += "CodePage: " + getCodePage()?.ToString() + "\n";
            OutPuthString += "Extra text: " + getExtraText()?.ToString() + "\n";
            return OutPuthString;
        }

        #endregion
    }
}
/* end of Transactioncancellationresponse.cs */
