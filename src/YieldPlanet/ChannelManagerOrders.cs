namespace DormeMex.YieldPlanet
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class GetOrdersRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HotelCredentials credentialsField;
        
        private bool allTimesAsUtcField;
        
        private bool onlyNotConfirmedField;
        
        private System.Nullable<System.DateTime> arrivalSinceField;
        
        private System.Nullable<System.DateTime> arrivalTillField;
        
        private System.Nullable<System.DateTime> statusChangedSinceField;
        
        private System.Nullable<System.DateTime> statusChangedTillField;
        
        private System.Nullable<System.DateTime> submittedSinceField;
        
        private System.Nullable<System.DateTime> submittedTillField;
        
        private string orderCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HotelCredentials Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
                this.RaisePropertyChanged("Credentials");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AllTimesAsUtc {
            get {
                return this.allTimesAsUtcField;
            }
            set {
                this.allTimesAsUtcField = value;
                this.RaisePropertyChanged("AllTimesAsUtc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool OnlyNotConfirmed {
            get {
                return this.onlyNotConfirmedField;
            }
            set {
                this.onlyNotConfirmedField = value;
                this.RaisePropertyChanged("OnlyNotConfirmed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> ArrivalSince {
            get {
                return this.arrivalSinceField;
            }
            set {
                this.arrivalSinceField = value;
                this.RaisePropertyChanged("ArrivalSince");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> ArrivalTill {
            get {
                return this.arrivalTillField;
            }
            set {
                this.arrivalTillField = value;
                this.RaisePropertyChanged("ArrivalTill");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> StatusChangedSince {
            get {
                return this.statusChangedSinceField;
            }
            set {
                this.statusChangedSinceField = value;
                this.RaisePropertyChanged("StatusChangedSince");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> StatusChangedTill {
            get {
                return this.statusChangedTillField;
            }
            set {
                this.statusChangedTillField = value;
                this.RaisePropertyChanged("StatusChangedTill");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> SubmittedSince {
            get {
                return this.submittedSinceField;
            }
            set {
                this.submittedSinceField = value;
                this.RaisePropertyChanged("SubmittedSince");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> SubmittedTill {
            get {
                return this.submittedTillField;
            }
            set {
                this.submittedTillField = value;
                this.RaisePropertyChanged("SubmittedTill");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string OrderCode {
            get {
                return this.orderCodeField;
            }
            set {
                this.orderCodeField = value;
                this.RaisePropertyChanged("OrderCode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class GetOrdersResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ResponseStatus statusField;
        
        private Order[] ordersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResponseStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Order[] Orders {
            get {
                return this.ordersField;
            }
            set {
                this.ordersField = value;
                this.RaisePropertyChanged("Orders");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class Order : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeField;
        
        private int partnerIdField;
        
        private OrderStatus statusField;
        
        private int roomIdField;
        
        private int ratePlanIdField;
        
        private System.DateTime arrivalDateField;
        
        private System.DateTime departureDateField;
        
        private System.DateTime submittedField;
        
        private System.DateTime statusChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
                this.RaisePropertyChanged("PartnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OrderStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int RoomId {
            get {
                return this.roomIdField;
            }
            set {
                this.roomIdField = value;
                this.RaisePropertyChanged("RoomId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int RatePlanId {
            get {
                return this.ratePlanIdField;
            }
            set {
                this.ratePlanIdField = value;
                this.RaisePropertyChanged("RatePlanId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime ArrivalDate {
            get {
                return this.arrivalDateField;
            }
            set {
                this.arrivalDateField = value;
                this.RaisePropertyChanged("ArrivalDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime DepartureDate {
            get {
                return this.departureDateField;
            }
            set {
                this.departureDateField = value;
                this.RaisePropertyChanged("DepartureDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime Submitted {
            get {
                return this.submittedField;
            }
            set {
                this.submittedField = value;
                this.RaisePropertyChanged("Submitted");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime StatusChanged {
            get {
                return this.statusChangedField;
            }
            set {
                this.statusChangedField = value;
                this.RaisePropertyChanged("StatusChanged");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class ConfirmOrdersRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HotelCredentials credentialsField;
        
        private OrderToConfirm[] ordersToConfirmField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HotelCredentials Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
                this.RaisePropertyChanged("Credentials");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public OrderToConfirm[] OrdersToConfirm {
            get {
                return this.ordersToConfirmField;
            }
            set {
                this.ordersToConfirmField = value;
                this.RaisePropertyChanged("OrdersToConfirm");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class ConfirmOrdersResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ResponseStatus statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResponseStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class OrderToConfirm : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeField;
        
        private int partnerIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                this.partnerIdField = value;
                this.RaisePropertyChanged("PartnerId");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
