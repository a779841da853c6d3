/*
 * Builds purchase requests in prmTree through two constructors. The one taking a cashback amount
 * uses GPE_TRX_PURCHASE_CB_CID and always writes the amount and cashback amount. The other uses
 * GPE_TRX_PURCHASE_CID and always writes only the amount. Int fields are otherwise written when
 * nonzero, the tip when zero or more, and strings when non-null and non-empty. Each write's status
 * goes to checkNull with a message naming the tag.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class PaymentRequest : EmptyTrx
    {
       
        /// <summary>
        /// The overloads differ only by inAmtCb, the fourth parameter, giving 13 parameters against
        /// 12. All the leading parameters are ints, so a call with one int fewer resolves to the
        /// plain purchase overload, and every later int shifts by one position.
        /// </summary>
        public PaymentRequest(int rootId, int inAmt, int inAmountMealVoucher, int inAmtCb, int inTipAmount, int inCurrency, int inVariableSymbol, int inSpecificSymbol,
            int inConstantSymbol, string inReferenceNr, string inInvoiceNr, int inClientID, string inMultiID) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_PURCHASE_CB_CID)
        {
            checkNotNull(inAmt, "Payment:Req: Amount is mandatory\n");
            checkNotNull(inAmtCb, "Payment:Req: Cashback Amount is mandatory\n");

            // The amount and cashback amount are written even when 0, unlike the optional int
            // fields below.
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Payment: Add amount TAG failed\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CB_AMT, inAmtCb), "Payment:Req: Add cashback amount TAG failed\n");
            // An int's text is never empty, so only the value test decides. An inAmountMealVoucher
            // of 0 omits RTAG_MEAL_AMT, while 150 adds it, and so does a negative value such as
            // -5.
            if ((inAmountMealVoucher != 0) && (inAmountMealVoucher.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_MEAL_AMT, inAmountMealVoucher), "Payment:Req: Add meal voucher amount TAG failed\n");
            }

            // The tip uses >= 0, so a tip of 0 is still sent, while -1 omits RTAG_TIP_AMT.
            if ((inTipAmount >= 0) && (inTipAmount.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_TIP_AMT, inTipAmount), "Payment:Req: Add tip amount TAG failed\n");
            }

            // Currency, the variable, specific and constant symbols, and the client ID are written
            // only when nonzero, so a value of 0 cannot be sent for any of them.
            if ((inCurrency != 0) && (inCurrency.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Payment:Req: Add currency TAG failed\n");
            }

            if ((inVariableSymbol != 0) && (inVariableSymbol.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_VS, inVariableSymbol), "Payment:Req: Add variable symbol TAG failed\n");
            }

            if ((inSpecificSymbol != 0) && (inSpecificSymbol.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_SS, inSpecificSymbol), "Payment:Req: Add specific symbol TAG failed\n");
            }

            if ((inConstantSymbol != 0) && (inConstantSymbol.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_KS, inConstantSymbol), "Payment:Req: Add constant symbol TAG failed\n");
            }

            // The reference number, invoice number and multi-ID are added only when non-null and
            // non-empty.
            if ((inReferenceNr != null) && (inReferenceNr.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr),
                    "Payment:Req: Add reference number TAG failed\n");
            }

            if ((inInvoiceNr != null) && (inInvoiceNr.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_INVOICE_NO, inInvoiceNr),
                    "Payment:Req: Add invoice TAG failed\n");
            }

            if ((inClientID != 0 )&& (inClientID.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CLIENTID, inClientID),
                    "Payment:Req: Add client ID TAG failed\n");
            }

            if ((inMultiID != null) && (inMultiID.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID),
                    "Payment:Req: Add multi-ID TAG failed\n");
            }
        }

        /// <summary>
        /// This is the plain purchase: it follows the same optional rules as the cashback overload,
        /// minus the cashback tag. Here currency is written after the constant symbol instead of
        /// before the variable symbol.
        /// </summary>
        public PaymentRequest(int rootId, int inAmt, int inAmountMealVoucher, int inTipAmount, int inCurrency, int inVariableSymbol, int inSpecificSymbol,
            int inConstantSymbol, string inReferenceNr, string inInvoiceNr, int inClientID, string inMultiID) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_PURCHASE_CID)
        {
            checkNotNull(inAmt, "Payment:Req: Amount is mandatory\n");
            checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_AMT, inAmt), "Payment: Add amount TAG failed\n");
            if ((inAmountMealVoucher != 0) && (inAmountMealVoucher.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_MEAL_AMT, inAmountMealVoucher), "Payment:Req: Add meal voucher amount TAG failed\n");
            }

            // The same tip rule applies: 0 is sent, and any negative value leaves RTAG_TIP_AMT
            // out.
            if ((inTipAmount >= 0) && (inTipAmount.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_TIP_AMT, inTipAmount), "Payment:Req: Add tip amount TAG failed\n");
            }

            if ((inVariableSymbol != 0) && (inVariableSymbol.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_VS, inVariableSymbol), "Payment:Req: Add variable symbol TAG failed\n");
            }

            if ((inSpecificSymbol != 0) && (inSpecificSymbol.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_SS, inSpecificSymbol), "Payment:Req: Add specific symbol TAG failed\n");
            }

            if ((inConstantSymbol != 0) && (inConstantSymbol.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_KS, inConstantSymbol), "Payment:Req: Add constant symbol TAG failed\n");
            }

            if ((inCurrency != 0) && (inCurrency.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CUR, inCurrency), "Payment:Req: Add currency TAG failed\n");
            }

            if ((inReferenceNr != null) && (inReferenceNr.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_REF_NUM, inReferenceNr),
                    "Payment:Req: Add reference number TAG failed\n");
            }

            if ((inInvoiceNr != null) && (inInvoiceNr.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_INVOICE_NO, inInvoiceNr),
                    "Payment:Req: Add invoice TAG failed\n");
            }

            // The client ID is written only when nonzero, so a client ID of 0 adds no
            // RTAG_CLIENTID tag.
            if ((inClientID != 0) && (inClientID.ToString().Length > 0))
            {
                checkNull(GpePosLib.AddIntTag(prmTree, GpeRootTags.RTAG_CLIENTID, inClientID),
                    "Payment:Req: Add client ID TAG failed\n");
            }

            if ((inMultiID != null) && (inMultiID.Length > 0))
            {
                checkNull(GpePosLib.AddStringTag(prmTree, GpeRootTags.RTAG_MULTIID, inMultiID),
                    "Payment:Req: Add multi-ID TAG failed\n");
            }
        }
    }
}
