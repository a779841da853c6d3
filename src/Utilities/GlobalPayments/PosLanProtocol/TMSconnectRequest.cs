/*
 * Creates the TMS connect request for the given root id, with no tags beyond what the base
 * constructor sets.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class TMSconnectRequest : EmptyTrx
    {
        public TMSconnectRequest(int rootId) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_TMS_CONNECT)
        {
        }
    }
}
/* end of TMSconnectRequest.cs */
