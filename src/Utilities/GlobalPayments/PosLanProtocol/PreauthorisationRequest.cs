/*
 * Writes a preauthorisation request into the input tree of its root. The amount is mandatory and
 * always written. Currency, the variable, specific and constant symbols and the client ID are
 * written only when non-zero, and reference number and multi-ID only when non-null and non-empty.
 * The first rejected tag throws CommonCADWrapperEx.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    class PreauthorisationRequest : EmptyTrx
    {
        public PreauthorisationRequest(int rootId, int inAmt, int inCurrency, int inVariableSymbol, int inSpecificSymbol, int inConstantSymbol, string inReferenceNr, int inClientID, string inMultiID)
            : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_PREAUTH_CID)
        {

            // A zero amount throws here, before any tag reaches the tree.
            checkNotNull(inAmt, "Preauthorisation:Req: Amount is mandatory\n");

            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Preauthorisation: Add amount TAG failed\n");

            // Zero counts as not given: a currency of 0 leaves the tag out of the tree altogether
            // instead of writing the value 0.
            if (inCurrency != 0 && inCurrency.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Preauthorisation:Req: Add currency TAG failed\n");
            }

            if (inVariableSymbol != 0 && inVariableSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_VS, inVariableSymbol), "Preauthorisation:Req: Add variable symbol TAG failed\n");
            }

            if (inSpecificSymbol != 0 && inSpecificSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_SS, inSpecificSymbol), "Preauthorisation:Req: Add specific symbol TAG failed\n");
            }

            if (inConstantSymbol != 0 && inConstantSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_KS, inConstantSymbol), "Preauthorisation:Req: Add constant symbol TAG failed\n");
            }

            if (inClientID != 0 && inClientID.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CLIENTID, inClientID), "Preauthorisation:Req: Add client ID TAG failed\n");
            }

            // The reference number is added after the numeric tags, and an empty string is skipped
            // just like null.
            if (inReferenceNr != null && inReferenceNr.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr), "Preauthorisation:Req: Add reference number TAG failed\n");
            }

            if (inMultiID != null && inMultiID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "Preauthorisation:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
