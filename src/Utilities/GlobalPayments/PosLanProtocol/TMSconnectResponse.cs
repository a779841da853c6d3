/*
 * Wraps the TMS connect reply for the given root id; no fields of its own are parsed, and ToString
 * returns the base text unchanged.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class TMSconnectResponse : EmptyTrx
    {
        public TMSconnectResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_TMS_CONNECT)
        {
        }
        #region public members

        public override string ToString()
        {
            return base.ToString();
        }

        #endregion
    }
}
/* end of TMSconnectResponse.cs */
