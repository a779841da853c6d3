/*
 * Builds an init request as an EmptyTrx with EMPTY_IN and GPE_TRX_INIT, with no extra tags.
 */
namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    internal class InitRequest : EmptyTrx
    {
        public InitRequest(int rootId) : base(rootId, EMPTY_IN, GpeTrxClass.GPE_TRX_INIT) { }
    };
}
