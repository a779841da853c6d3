/*
 * Creates the sub-totals request for the given root id; it adds no tags beyond what the base
 * constructor sets.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class SubTotalsRequest : EmptyTrx
    {
        public SubTotalsRequest(int rootId) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_SUB_TOTALS)
        {
        }
    }
}
/* end of SubTotalsRequest.cs */
