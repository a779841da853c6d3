/*
 * Wraps the host handshake reply and stores only the response code from getResponseCode. No other
 * tags are read, and ToString returns the base text unchanged.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class HostHandshakeResponse: EmptyTrx
    {
        private int respCode = 50;

        public HostHandshakeResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_HOST_HANDSHAKE) {
            respCode = getResponseCode();
        }

        public override string ToString()
        {
            string ret = base.ToString();
            return ret;
        }
    };
}
