/*
 * Builds the request for a preauthorisation completion by adding tags to the parameter tree
 * inherited from EmptyTrx, set up with EMPTY_IN. The isEM flag chooses both the class id (EM or
 * forced) and the mode-specific tags. EM sends the original TID, the last four card digits and the
 * date; forced sends the approval code and the currency. The amount is added unconditionally,
 * every other argument becomes a tag only when it carries a value, and each add call's return code
 * is passed to checkNull with a message naming the tag.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly, unlike the public
    /// response classes.
    /// </summary>
    class PreauthCompletionRequest : EmptyTrx
    {
        /// <summary>
        /// Strings count as present when non-null and non-empty, integers when non-zero, and the
        /// tip when zero or more. For example, inTipAmount 0 still adds a tip tag of 0, -1 omits
        /// it, and inCurrency 0 omits currency. Arguments that belong to the other mode are
        /// ignored, so an EM call drops inApprovalCode and inCurrency.
        /// </summary>
        public PreauthCompletionRequest(int rootId, bool isEM, int inAmt, int inTipAmount, int inCurrency, string inTID, string inLastFourDigits, string inDate,
                                        string inSequenceNumber, string inApprovalCode, int inVariableSymbol, int inSpecificSymbol, int inConstantSymbol,
                                        string inReferenceNr, string inInvoiceNr, int inClientID, string inMultiID) : base(rootId, EMPTY_IN, ((isEM) ? GpeTrxClass.GPE_TRX_PRE_COMPL_EM_CID : GpeTrxClass.GPE_TRX_PRE_COMPL_FORCED_CID))
        {
            // Amount is the one unconditional tag and is added before any optional tag.
            checkNotNull(inAmt, "Preauthorisation Completion:Req: Amount is mandatory\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt),
                 "Preauthorisation Completion: Add amount TAG failed\n");

            // The EM branch sends only the identifiers of the original transaction, and each one
            // is skipped when null or empty.
            if (isEM)
            {
                if (inTID != null && inTID.Length > 0)
                {
                    checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_TID, inTID), "Preauthorisation Completion EM:Req: Add original TID TAG failed\n");
                }
                if (inLastFourDigits != null && inLastFourDigits.Length > 0)
                {
                    // The last four digits go under RTAG_EM_PAN, not under the full PAN tag.
                    checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_PAN, inLastFourDigits), "Preauthorisation Completion EM:Req: Add last four digits TAG failed\n");
                }
                if (inDate != null && inDate.Length > 0)
                {
                    checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_EM_DATE, inDate), "Preauthorisation Completion EM:Req: Add original Date TAG failed\n");
                }
            }
            else
            {
                // Forced branch: the approval code travels under RTAG_AUTH_CODE, the same tag the
                // response classes read back as the auth code.
                if(inApprovalCode != null && inApprovalCode.ToString().Length > 0)
                {
                    checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_AUTH_CODE, inApprovalCode), "Preauthorisation Completion Forced:Req: Add approval code TAG failed\n");
                }
                // Currency is sent only in forced mode and only when non-zero.
                if (inCurrency != 0 && inCurrency.ToString().Length > 0)
                {
                    checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Preauthorisation Completion Forced:Req: Add currency TAG failed\n");
                }
            }
              
            
            // Tip is the one integer tested with >= 0, so an explicit zero tip is sent; the
            // integers below are all skipped at 0.
            if(inTipAmount >= 0 && inTipAmount.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_TIP_AMT, inTipAmount), "Preauthorisation Completion:Req: Add tip amount TAG failed\n");
            }
            if(inSequenceNumber != null && inSequenceNumber.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_SEQ_NUM, inSequenceNumber), "Preauthorisation Completion:Req: Add sequence number TAG failed\n");
            }
            // Variable, specific and constant symbols each map to their own tag (RTAG_VS, RTAG_SS,
            // RTAG_KS) and are left out when 0.
            if(inVariableSymbol != 0 && inVariableSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_VS, inVariableSymbol), "Preauthorisation Completion:Req: Add variable symbol TAG failed\n");
            }
            if(inSpecificSymbol != 0 && inSpecificSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_SS, inSpecificSymbol), "Preauthorisation Completion:Req: Add specific symbol TAG failed\n");
            }
            if(inConstantSymbol != 0 && inConstantSymbol.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_KS, inConstantSymbol), "Preauthorisation Completion:Req: Add constant symbol TAG failed\n");
            }
            if(inReferenceNr != null && inReferenceNr.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr), "Preauthorisation Completion:Req: Add reference number TAG failed\n");
            }
            // Invoice number, client id and multi-id follow the same presence rules and are the
            // last tags added.
            if(inInvoiceNr != null && inInvoiceNr.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_INVOICE_NO, inInvoiceNr), "Preauthorisation Completion:Req: Add invoice TAG failed\n");
            }
            if(inClientID != 0 && inClientID.ToString().Length > 0)
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CLIENTID, inClientID), "Preauthorisation Completion:Req: Add client ID TAG failed\n");
            }
            if(inMultiID != null && inMultiID.Length > 0)
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID), "Preauthorisation Completion:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
