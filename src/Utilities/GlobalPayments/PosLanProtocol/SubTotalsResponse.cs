/*
 * Wraps the sub-totals reply for the given root id; it parses no fields of its own, and its
 * ToString returns the base text unchanged.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    public class SubTotalsResponse : EmptyTrx
    {
        public SubTotalsResponse(int rootId) : base(rootId, EMPTY_OUT, GpeTrxClass.GPE_TRX_SUB_TOTALS)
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
/* end of SubTotalsResponse.cs */
