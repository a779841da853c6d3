using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    /// <summary>
    /// Void reply carries only the response code; no extra tags are parsed.
    /// </summary>
    public class VoidResponse : EmptyTrx
    {
        int respCode = 50;

        public VoidResponse(int rootId) : base(rootId, 1, GpeTrxClass.GPE_TRX_VOID_CID)
        {
            respCode = getResponseCode();
            if (respCode > 10 || respCode < 0)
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
