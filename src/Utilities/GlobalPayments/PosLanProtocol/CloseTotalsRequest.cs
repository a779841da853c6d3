/*
 * Writes end-of-day totals into the input tree of a close-totals root. The constructor adds a sum
 * subtree that holds a count and a signed, zero-padded amount string for each of debit, credit and
 * cashback. It throws CommonCADWrapperEx at the first tag the library rejects.
 */
using System;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    class CloseTotalsRequest : EmptyTrx
    {

        public CloseTotalsRequest(int rootId, CloseTotalsIn ctr)
            : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_CLOSE_TOTALS)
        {
            // A zero subtree handle means the subtree could not be created, and checkNotNull
            // throws before any tag is written.
            int subTree = GpePosLib.AddSubTree(prmTree, GpeRootTags.RTAG_SUM);
            checkNotNull(subTree, "CloseTotals: Add subSum TAG failed\n");

            // Counts go in as integer tags and sums as text from CloseTotalsIn; any non-zero
            // library result stops the build.
            checkNull(GpePosLib.AddIntTag(subTree, GpeSubTags.STAG_DEBIT_COUNT, ctr.debitCnt), "CloseTotals: Add Debit Cnt Tag Err");
            checkNull(GpePosLib.AddStringTag(subTree, GpeSubTags.STAG_DEBIT_SUM, ctr.getDebitSum()), "CloseTotals: Add Debit Sum Tag Err");

            checkNull(GpePosLib.AddIntTag(subTree, GpeSubTags.STAG_CREDIT_COUNT, ctr.creditCnt), "CloseTotals: Add Credit Cnt Tag Err");
            checkNull(GpePosLib.AddStringTag(subTree, GpeSubTags.STAG_CREDIT_SUM, ctr.getCreditSum()), "CloseTotals: Add Credit Sum Tag Err");

            checkNull(GpePosLib.AddIntTag(subTree, GpeSubTags.STAG_CB_COUNT, ctr.cbCnt), "CloseTotals: Add CB Cnt Tag Err");
            checkNull(GpePosLib.AddStringTag(subTree, GpeSubTags.STAG_CB_SUM, ctr.getCb()), "CloseTotals: Add CB Sum Tag Err");
        }

    }

    public struct CloseTotalsIn
    {
        public int debitCnt;
        public Int64 debitSum;

        public int creditCnt;
        public Int64 creditSum;
        public int cbCnt;
        public Int64 cbSum;


public string getDebitSum()
        {
            return getSum(debitSum);
        }

        public string getCreditSum()
        {
            return getSum(creditSum);
        }

        public string getCb()
        {
            return getSum(cbSum);
        }

        private string getSum(Int64 sum)
        {
            string retString;

            // The result is a sign plus eighteen zero-padded digits: 1234 becomes
            // "+000000000000001234" and -5 becomes "-000000000000000005". Zero takes the plus
            // sign.
            if (sum >= 0)
                retString = String.Format("+{0:000000000000000000}", sum);
            else
                retString = String.Format("-{0:000000000000000000}", unchecked(-sum));

            return (retString);
        }
    }

}
