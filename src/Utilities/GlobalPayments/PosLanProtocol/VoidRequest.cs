/*
 * Builds a void request tree for the root id. Amount and approval code are mandatory and always
 * added. Cashback and currency are added only when non-zero, and multi-ID only when non-empty.
 * Every add goes through checkNull with a message naming the tag.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class VoidRequest : EmptyTrx
    {
        public VoidRequest(int rootId, int inAmt, int inAmtCB, int inCurrency, string inMultiID, string inApprovalCode) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_VOID_CID)
        {
            checkNotNull(inAmt, "Void:Req: Amount is mandatory.\n");
            // A null or empty approval code fails this check.
            checkNotNull(inApprovalCode?.Length ?? 0, "Void:Req: Approval code is mandatory.\n");
            // Both mandatory checks run before either tag is written.
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Void: Add amount TAG failed.\n");
            checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, inApprovalCode), "Void: Add approval coda TAG failed.\n");

            // Zero means no cashback, so no RTAG_CB_AMT tag is sent.
            if (inAmtCB != 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CB_AMT, inAmtCB), "Void:Req:: Add amount CashBack TAG failed\n");
            }

            if (inCurrency != 0 && inCurrency.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Void:Req:: Add currency TAG failed\n");
            }

            if (inMultiID != null && inMultiID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "Void:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
