/*
 * Reads an RLM reply from the base class parameter tree. The constructor stores the response code
 * and then fetches auth code, PAN, card name and transaction id into buffers sized from
 * GpeTagLength, whatever that code is. No range check guards the parsing, and the return codes of
 * GetStringTag are discarded, so a missing or failed tag raises nothing. ToString prints only the
 * masked PAN, the auth code and the transaction id.
 */
using System.Text;

using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class RlmResponse : EmptyTrx
    {
        StringBuilder rsp_authCode = new StringBuilder(GpeTagLength.AUTH_CODE);
        StringBuilder rsp_pan = new StringBuilder(GpeTagLength.PAN);
        StringBuilder rsp_cardName = new StringBuilder(GpeTagLength.CARD_NAME);
        StringBuilder rsp_uniqueTrnId = new StringBuilder(GpeTagLength.TRX_ID);
        StringBuilder rsp_seqNr = new StringBuilder(GpeTagLength.SEQ_NR);

        int respCode = 50;

        public RlmResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_RLM_CID)
        {
            // There is no early return here, so the four tags below are read even for error codes.
            respCode = getResponseCode();
            setAuthCode();
            setPan();
            setCardName();
            setUniqueTrnId();
        }

        //---------------------------------
        //  FUCTIONS for parsing the response
        //--------------------------------

        private void setAuthCode()
        {
            // The return code is ignored; the buffer holds whatever GetStringTag left in it.
            GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, rsp_authCode);
        }

        private void setPan()
        {
            GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_PAN, rsp_pan);
        }

        private void setCardName()
        {
            GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_CARD, rsp_cardName);
        }

        private void setUniqueTrnId()
        {
            GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TRXNO, rsp_uniqueTrnId);
        }
        #region public members

        /// <summary>
        /// Returns the stored buffer itself, so edits by the caller show in ToString.
        /// </summary>
        public StringBuilder getAuthCode()
        {
            return rsp_authCode;
        }

        public StringBuilder getPan()
        {
            return rsp_pan;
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

        public override string ToString()
        {
            string OutPuthString = base.ToString();
            OutPuthString += "PAN: " + masked(getPan(), 4) + "\n";
            OutPuthString += "AuthCode: " + getAuthCode()?.ToString() + "\n";
            OutPuthString += "TrxId: " + getUniqueTrnId()?.ToString() + "\n";
            return OutPuthString;
        }

        #endregion
    }
}
/* end of RlmResponse.cs */
