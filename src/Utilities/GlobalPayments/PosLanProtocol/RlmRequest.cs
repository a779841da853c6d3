/*
 * Builds an RLM request tree for the root id; the transaction id becomes an RTAG_TRXNO tag only
 * when it is non-null and non-empty, and otherwise the request carries no tags.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class RlmRequest : EmptyTrx
    {
        public RlmRequest(int rootId, string idOfTrans) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_RLM_CID)
        {
            if (idOfTrans != null && idOfTrans.Length > 0)
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_TRXNO, idOfTrans), "Rlm:Req:: Add id of transaction TAG failed\n");
        }
    }
}
/* end of RlmRequest.cs */
