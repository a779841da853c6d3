/*
 * Builds the cancellation request tree for the given root id. The amount is mandatory and always
 * added as RTAG_AMT. Then sequence number, original TID, last four PAN digits, original date and
 * multi-ID are added in that order, each only when the string is non-null and non-empty. Every add
 * goes through checkNull with a message naming the tag.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class TransactionCancellationRequest : EmptyTrx
    {
        public TransactionCancellationRequest(int rootId, int inAmt, string inTID, string inLastFourDigits, string inSequenceNumber, string inDate, string inMultiID) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_TRAN_CAN_EM_CID)
        {
            // Validated before the first tag is written to the tree.
            checkNotNull(inAmt, "Incremental Preauthorisation:Req: Amount is mandatory\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Payment: Add amount TAG failed\n");
            if (inSequenceNumber != null && inSequenceNumber.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, inSequenceNumber), "Incremental Preauthorisation:Req: Add sequence number TAG failed\n");
            }
            if (inTID != null && inTID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_TID, inTID), "Incremental Preauthorisation:Req: Add original TID TAG failed\n");
            }
            // Sent as given under RTAG_EM_PAN; no length or digit check is made here.
            if (inLastFourDigits != null && inLastFourDigits.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_PAN, inLastFourDigits), "PIncremental Preauthorisation:Req: Add last four digits TAG failed\n");
            }
            if (inDate != null && inDate.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_DATE, inDate), "Incremental Preauthorisation:Req: Add original Date TAG failed\n");
            }
            if (inMultiID != null && inMultiID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "Incremental Preauthorisation:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
