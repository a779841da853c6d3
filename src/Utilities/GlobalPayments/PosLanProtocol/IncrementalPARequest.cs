/*
 * Builds an incremental preauthorisation request in prmTree. The amount always goes in as an int
 * tag, then each optional string is added only when it is non-null and non-empty.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class IncrementalPARequest : EmptyTrx
    {
        public IncrementalPARequest(int rootId, int inAmt, string inTID, string inLastFourDigits, string inSequenceNumber, string inDate, string inMultiID) :
            base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_INC_PREAUTH_CID)
        {
            // The amount tag is written for every request, whatever its value, including 0. Each
            // write's status goes to checkNull with a message naming the tag.
            checkNotNull(inAmt, "Incremental Preauthorisation:Req: Amount is mandatory\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Payment: Add amount TAG failed\n");

            // An empty string counts as absent: an inSequenceNumber of "" adds no RTAG_SEQ_NUM,
            // just as null does. The original TID, last four digits and date go under the
            // RTAG_EM_TID, RTAG_EM_PAN and RTAG_EM_DATE tags.
            if((inSequenceNumber != null) && (inSequenceNumber.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, inSequenceNumber),
                    "Incremental Preauthorisation:Req: Add sequence number TAG failed\n");
            }

            if ((inTID != null) && (inTID.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_TID, inTID),
                    "Incremental Preauthorisation:Req: Add original TID TAG failed\n");
            }

            if ((inLastFourDigits != null) && (inLastFourDigits.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_PAN, inLastFourDigits),
                    "PIncremental Preauthorisation:Req: Add last four digits TAG failed\n");
            }

            if ((inDate != null) && (inDate.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_DATE, inDate),
                    "Incremental Preauthorisation:Req: Add original Date TAG failed\n");
            }

            if ((inMultiID != null) && (inMultiID.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID),
                    "Incremental Preauthorisation:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
