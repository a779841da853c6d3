/*
 * Wraps a void reply for the root id. The constructor stores the response code and parses no other
 * tags, and ToString appends that code, read again through getResponseCode, to the base text.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class VoidResponse : EmptyTrx
    {
        int respCode = 50;

        public VoidResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_VOID_CID)
        {
            respCode = getResponseCode();
            if (respCode > CADLib.CAD_RC_10 || respCode < CADLib.CAD_RC_OK)
            {
                return;
            }
        }
        #region public members
        public override string ToString()
        {
            string OutPuthString = base.ToString();

            OutPuthString += "Response code: " + getResponseCode().ToString() + "\n";
            return OutPuthString;
        }
        #endregion
    }
}
/* end of Voidresponse.cs */
