/*
 * Builds a host handshake request as an EmptyTrx with EMPTY_IN and GPE_TRX_HOST_HANDSHAKE, adding
 * no tags of its own.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class HostHandshakeRequest : EmptyTrx
    {
        public HostHandshakeRequest(int rootId) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_HOST_HANDSHAKE) { 
        }
    };
}
