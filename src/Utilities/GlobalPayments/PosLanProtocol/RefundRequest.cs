/*
 * Builds the parameter tree of a refund request for the given root id. The amount is mandatory and
 * always added; each other argument becomes a tag only when it carries a value. Integers count as
 * absent when zero and strings when null or empty. For example, inVariableSymbol 0 sends no
 * RTAG_VS tag, while 1234 sends it. Every add is passed to checkNull with its own message.
 */
using DormeMex.ExtensionMethods;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class RefundRequest : EmptyTrx
    {
        public RefundRequest(int rootId, int inAmt, int inCurrency, int inVariableSymbol, int inSpecificSymbol, int inConstantSymbol, string inReferenceNr,
                            string inInvoiceNr, int inClientID, string inMultiID) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_REFUND_CID)
        {
            // Checked before anything is written to the tree.
            checkNotNull(inAmt, "Refund:Req: Amount is mandatory\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Refund: Add amount TAG failed\n");
            // Zero is the marker for "not supplied", so a currency value of 0 can never be sent.
            if (inCurrency != 0 && inCurrency.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Refund:Req: Add currency TAG failed\n");
            }

            if (inVariableSymbol != 0 && inVariableSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_VS, inVariableSymbol), "Refund:Req: Add variable symbol TAG failed\n");
            }

            if (inSpecificSymbol != 0 && inSpecificSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_SS, inSpecificSymbol), "Refund:Req: Add specific symbol TAG failed\n");
            }

            if (inConstantSymbol != 0 && inConstantSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_KS, inConstantSymbol), "Refund:Req: Add constant symbol TAG failed\n");
            }

            if (inReferenceNr != null && inReferenceNr.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr), "Payment:Req: Add reference number TAG failed\n");
            }

            // Null and empty strings are both skipped.
            if (inInvoiceNr != null && inInvoiceNr.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_INVOICE_NO, inInvoiceNr), "Refund:Req: Add invoice TAG failed\n");
            }

            // The client ID follows the same zero-means-absent rule as the symbols above.
            if (inClientID != 0 && inClientID.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CLIENTID, inClientID), "Refund:Req: Add client ID TAG failed\n");
            }

            if (inMultiID != null && inMultiID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "Refund:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
