/*
 * Builds a quasi-cash request by adding tags to the parameter tree that EmptyTrx sets up with
 * EMPTY_IN and the quasi-cash class id. The amount is added unconditionally and first. The tip is
 * added when zero or more, currency and client id when non-zero, and reference number and multi-id
 * when non-null and non-empty. Each add call's result is passed to checkNull.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    class QuasiCashRequest : EmptyTrx
    {
        public QuasiCashRequest(int rootId, int inAmt, int inTipAmount, int inCurrency, string inReferenceNr, int inClientID, string inMultiID) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_QUASICASH)
        {
            checkNotNull(inAmt, "QuasiCash:Req: Amount is mandatory\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt),
                 "QuasiCash: Add amount TAG failed\n");
            // For example, inTipAmount 0 adds a zero tip tag, while -1 leaves it out.
            if (inTipAmount >= 0 && inTipAmount.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_TIP_AMT, inTipAmount), "QuasiCash:Req: Add tip amount TAG failed\n");
            }
            if (inCurrency != 0 && inCurrency.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "QuasiCash:Req: Add currency TAG failed\n");
            }
            if(inReferenceNr != null && inReferenceNr.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr), "QuasiCash:Req: Add reference number TAG failed\n");
            }
            if(inClientID != 0 && inClientID.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CLIENTID, inClientID), "QuasiCash:Req: Add client ID TAG failed\n");
            }
            if(inMultiID != null && inMultiID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "QuasiCash:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
