namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    /// <summary>
    /// Return codes of the terminal library: CAD_RC_OK is success, CAD_RC_10 the top of the
    /// approved range (partial approval), CAD_TAG_NOT_FOUND an absent tag.
    /// </summary>
    public struct CADLib
    {
        public static int CAD_RC_OK = 0;
        public static int CAD_RC_10 = 10;
        public static int CAD_TAG_NOT_FOUND = -72;
    }
}
