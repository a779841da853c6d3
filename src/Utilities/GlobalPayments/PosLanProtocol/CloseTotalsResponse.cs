/*
 * Reads a close-totals result from the root's output tree; ToString returns only the base
 * response-code, timestamp and TID text.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class CloseTotalsResponse: EmptyTrx
    {
        public CloseTotalsResponse(int rootId)
         : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_CLOSE_TOTALS)
        { }
        public override string ToString()
        {
            string msg = base.ToString();

            return msg;
        }
    }

}
