/*
 * Holds the init reply, keeping only the response code in respCode. ToString adds nothing to the
 * base text.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class InitResponse : EmptyTrx
    {
        private int respCode = 50;

        public InitResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_INIT)
        {
            respCode = getResponseCode();
        }

        public override string ToString()
        {
            string ret = base.ToString();
            return ret;
        }
    };
}
