/*
 * Fills the input tree of a gambling-winnings root. The amount tag is always written, currency
 * only when non-zero, and reference number and multi-ID only when neither null nor empty. A zero
 * amount or any rejected tag throws CommonCADWrapperEx.
 */
using DormeMex.Utilities.GlobalPayments.PosLanProtocol;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    class GamblingWinningsRequest : EmptyTrx
    {
        public GamblingWinningsRequest(int rootId, int inAmt, int inCurrency, string inReferenceNr, string inMultiID)
            : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_GAMBLING_WINNINGS)
        {
            // checkNotNull throws on 0, so a zero amount stops the build before any tag is added.
            EmptyTrx.checkNotNull(inAmt, "Gambling Winnings:Req: Amount is mandatory\n");

            EmptyTrx.checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Gambling Winning: Add amount TAG failed\n");

            if (inCurrency != 0 && inCurrency.ToString().Length > 0)
            {
                EmptyTrx.checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Payment:Req: Add currency TAG failed\n");
            }

            if (inReferenceNr != null && inReferenceNr.ToString().Length > 0)
            {
                EmptyTrx.checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr), "Payment:Req: Add reference number TAG failed\n");
            }

            if (inMultiID != null && inMultiID.Length > 0)
            {
                EmptyTrx.checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "Payment:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
