/*
 * Builds a last-TMS-connect request as an EmptyTrx with EMPTY_IN and GPE_TRX_LAST_TMS_CONNECT,
 * with no extra tags.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class LastTMSconnectRequest : EmptyTrx
    {
        public LastTMSconnectRequest(int rootId) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_LAST_TMS_CONNECT) { }
    };
}
