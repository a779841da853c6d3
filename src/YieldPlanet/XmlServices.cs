namespace DormeMex.YieldPlanet
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public enum RateUnitProcessState {

        /// <remarks/>
        Pending,

        /// <remarks/>
        Processing,

        /// <remarks/>
        Completed,

        /// <remarks/>
        PriceEqual,

        /// <remarks/>
        NotFound,

        /// <remarks/>
        Failed,

        /// <remarks/>
        AllotmentSpecific,

        /// <remarks/>
        PartiallySuccess,

        /// <remarks/>
        Ignored,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public enum OperationType {

        /// <remarks/>
        Insert,

        /// <remarks/>
        Update,

        /// <remarks/>
        Delete,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public enum MealType {

        /// <remarks/>
        None,

        /// <remarks/>
        Breakfast,

        /// <remarks/>
        HalfBoard,

        /// <remarks/>
        FullBoard,

        /// <remarks/>
        AllInclusive,

        /// <remarks/>
        Unspecified,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public enum PaymentType {

        /// <remarks/>
        Unspecified,

        /// <remarks/>
        DirectPayment,

        /// <remarks/>
        Prepayment,

        /// <remarks/>
        PartPayment,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public enum OrderStatus {

        /// <remarks/>
        NotGuaranted,

        /// <remarks/>
        Submitted,

        /// <remarks/>
        Confirmed,

        /// <remarks/>
        Cancelled,

        /// <remarks/>
        CustomChargeFailed,

        /// <remarks/>
        Modified,

        /// <remarks/>
        Avans,
    }
}
