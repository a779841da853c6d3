using System;
using System.Xml.Serialization;

namespace DormeMex.YieldPlanet
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PartnerCredentials))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HotelCredentials))]
    public class UserCredentials : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string userNameField;
        
        private string passwordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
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
    public class SetRateResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    public class ResponseStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool successField;
        
        private string warningMsgField;
        
        private string errorMsgField;
        
        private int errorIdField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
                this.RaisePropertyChanged("Success");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string WarningMsg {
            get {
                return this.warningMsgField;
            }
            set {
                this.warningMsgField = value;
                this.RaisePropertyChanged("WarningMsg");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ErrorMsg {
            get {
                return this.errorMsgField;
            }
            set {
                this.errorMsgField = value;
                this.RaisePropertyChanged("ErrorMsg");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ErrorId {
            get {
                return this.errorIdField;
            }
            set {
                this.errorIdField = value;
                this.RaisePropertyChanged("ErrorId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
                this.RaisePropertyChanged("TimeStamp");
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
    public class SetRateRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HotelCredentials credentialsField;
        
        private int roomIdField;
        
        private int ratePlanIdField;
        
        private System.DateTime dateFromField;
        
        private System.DateTime dateTillField;
        
        private System.Nullable<bool> monField;
        
        private System.Nullable<bool> tueField;
        
        private System.Nullable<bool> wedField;
        
        private System.Nullable<bool> thuField;
        
        private System.Nullable<bool> friField;
        
        private System.Nullable<bool> satField;
        
        private System.Nullable<bool> sunField;
        
        private System.Nullable<decimal> priceField;
        
        private System.Nullable<bool> closeOutField;
        
        private System.Nullable<short> allotmentField;
        
        private System.Nullable<byte> minNightStayField;
        
        private System.Nullable<byte> maxNightStayField;
        
        private System.Nullable<byte> releaseDaysField;
        
        private System.Nullable<bool> closeToArrivalField;
        
        private System.Nullable<bool> closeToDepartureField;
        
        private System.Nullable<bool> recalculateInheritedPricesField;
        
        private System.Nullable<bool> setAllotmentForAllRatePlansField;
        
        private System.Nullable<bool> setCloseOutForAllRatePlansField;
        
        private System.Nullable<bool> setCloseToArrivalForAllRatePlansField;
        
        private System.Nullable<bool> setCloseToDepartureForAllRatePlansField;
        
        private System.Nullable<bool> setMinNightStayForAllRoomsField;
        
        private System.Nullable<bool> setMaxNightStayForAllRoomsField;
        
        private System.Nullable<bool> setReleaseDaysForAllRoomsField;
        
        private System.Nullable<int> partnerIdField;

        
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
        public int RoomId {
            get {
                return this.roomIdField;
            }
            set {
                this.roomIdField = value;
                this.RaisePropertyChanged("RoomId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int RatePlanId {
            get {
                return this.ratePlanIdField;
            }
            set {
                this.ratePlanIdField = value;
                this.RaisePropertyChanged("RatePlanId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime DateFrom {
            get {
                return this.dateFromField;
            }
            set {
                this.dateFromField = value;
                this.RaisePropertyChanged("DateFrom");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DateTill {
            get {
                return this.dateTillField;
            }
            set {
                this.dateTillField = value;
                this.RaisePropertyChanged("DateTill");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> Mon {
            get {
                return this.monField;
            }
            set {
                this.monField = value;
                this.RaisePropertyChanged("Mon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> Tue {
            get {
                return this.tueField;
            }
            set {
                this.tueField = value;
                this.RaisePropertyChanged("Tue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> Wed {
            get {
                return this.wedField;
            }
            set {
                this.wedField = value;
                this.RaisePropertyChanged("Wed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> Thu {
            get {
                return this.thuField;
            }
            set {
                this.thuField = value;
                this.RaisePropertyChanged("Thu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> Fri {
            get {
                return this.friField;
            }
            set {
                this.friField = value;
                this.RaisePropertyChanged("Fri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<bool> Sat {
            get {
                return this.satField;
            }
            set {
                this.satField = value;
                this.RaisePropertyChanged("Sat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<bool> Sun {
            get {
                return this.sunField;
            }
            set {
                this.sunField = value;
                this.RaisePropertyChanged("Sun");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<bool> CloseOut {
            get {
                return this.closeOutField;
            }
            set {
                this.closeOutField = value;
                this.RaisePropertyChanged("CloseOut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<short> Allotment {
            get {
                return this.allotmentField;
            }
            set {
                this.allotmentField = value;
                this.RaisePropertyChanged("Allotment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<byte> MinNightStay {
            get {
                return this.minNightStayField;
            }
            set {
                this.minNightStayField = value;
                this.RaisePropertyChanged("MinNightStay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<byte> MaxNightStay {
            get {
                return this.maxNightStayField;
            }
            set {
                this.maxNightStayField = value;
                this.RaisePropertyChanged("MaxNightStay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<byte> ReleaseDays {
            get {
                return this.releaseDaysField;
            }
            set {
                this.releaseDaysField = value;
                this.RaisePropertyChanged("ReleaseDays");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<bool> CloseToArrival {
            get {
                return this.closeToArrivalField;
            }
            set {
                this.closeToArrivalField = value;
                this.RaisePropertyChanged("CloseToArrival");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<bool> CloseToDeparture {
            get {
                return this.closeToDepartureField;
            }
            set {
                this.closeToDepartureField = value;
                this.RaisePropertyChanged("CloseToDeparture");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<bool> RecalculateInheritedPrices {
            get {
                return this.recalculateInheritedPricesField;
            }
            set {
                this.recalculateInheritedPricesField = value;
                this.RaisePropertyChanged("RecalculateInheritedPrices");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<bool> SetAllotmentForAllRatePlans {
            get {
                return this.setAllotmentForAllRatePlansField;
            }
            set {
                this.setAllotmentForAllRatePlansField = value;
                this.RaisePropertyChanged("SetAllotmentForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> SetCloseOutForAllRatePlans {
            get {
                return this.setCloseOutForAllRatePlansField;
            }
            set {
                this.setCloseOutForAllRatePlansField = value;
                this.RaisePropertyChanged("SetCloseOutForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> SetCloseToArrivalForAllRatePlans {
            get {
                return this.setCloseToArrivalForAllRatePlansField;
            }
            set {
                this.setCloseToArrivalForAllRatePlansField = value;
                this.RaisePropertyChanged("SetCloseToArrivalForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> SetCloseToDepartureForAllRatePlans {
            get {
                return this.setCloseToDepartureForAllRatePlansField;
            }
            set {
                this.setCloseToDepartureForAllRatePlansField = value;
                this.RaisePropertyChanged("SetCloseToDepartureForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> SetMinNightStayForAllRooms {
            get {
                return this.setMinNightStayForAllRoomsField;
            }
            set {
                this.setMinNightStayForAllRoomsField = value;
                this.RaisePropertyChanged("SetMinNightStayForAllRooms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> SetMaxNightStayForAllRooms {
            get {
                return this.setMaxNightStayForAllRoomsField;
            }
            set {
                this.setMaxNightStayForAllRoomsField = value;
                this.RaisePropertyChanged("SetMaxNightStayForAllRooms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> SetReleaseDaysForAllRooms {
            get {
                return this.setReleaseDaysForAllRoomsField;
            }
            set {
                this.setReleaseDaysForAllRoomsField = value;
                this.RaisePropertyChanged("SetReleaseDaysForAllRooms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> PartnerId {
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class HotelCredentials : UserCredentials {
        
        private int hotelIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int HotelId {
            get {
                return this.hotelIdField;
            }
            set {
                this.hotelIdField = value;
                this.RaisePropertyChanged("HotelId");
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class SetOccupancyRatesResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    public class SetOccupancyRatesRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HotelCredentials credentialsField;
        
        private int roomIdField;
        
        private int ratePlanIdField;
        
        private System.DateTime dateFromField;
        
        private System.DateTime dateTillField;
        
        private System.Nullable<bool> monField;
        
        private System.Nullable<bool> tueField;
        
        private System.Nullable<bool> wedField;
        
        private System.Nullable<bool> thuField;
        
        private System.Nullable<bool> friField;
        
        private System.Nullable<bool> satField;
        
        private System.Nullable<bool> sunField;
        
        private OccupancyPrice[] occupancyPricesField;
        
        private System.Nullable<bool> closeOutField;
        
        private System.Nullable<short> allotmentField;
        
        private System.Nullable<byte> minNightStayField;
        
        private System.Nullable<byte> maxNightStayField;
        
        private System.Nullable<byte> releaseDaysField;
        
        private System.Nullable<bool> closeToArrivalField;
        
        private System.Nullable<bool> closeToDepartureField;
        
        private System.Nullable<bool> recalculateInheritedPricesField;
        
        private System.Nullable<bool> setAllotmentForAllRatePlansField;
        
        private System.Nullable<bool> setCloseOutForAllRatePlansField;
        
        private System.Nullable<bool> setCloseToArrivalForAllRatePlansField;
        
        private System.Nullable<bool> setCloseToDepartureForAllRatePlansField;
        
        private System.Nullable<bool> setMinNightStayForAllRoomsField;
        
        private System.Nullable<bool> setMaxNightStayForAllRoomsField;
        
        private System.Nullable<bool> setReleaseDaysForAllRoomsField;
        
        private System.Nullable<int> partnerIdField;
        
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
        public int RoomId {
            get {
                return this.roomIdField;
            }
            set {
                this.roomIdField = value;
                this.RaisePropertyChanged("RoomId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int RatePlanId {
            get {
                return this.ratePlanIdField;
            }
            set {
                this.ratePlanIdField = value;
                this.RaisePropertyChanged("RatePlanId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime DateFrom {
            get {
                return this.dateFromField;
            }
            set {
                this.dateFromField = value;
                this.RaisePropertyChanged("DateFrom");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime DateTill {
            get {
                return this.dateTillField;
            }
            set {
                this.dateTillField = value;
                this.RaisePropertyChanged("DateTill");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> Mon {
            get {
                return this.monField;
            }
            set {
                this.monField = value;
                this.RaisePropertyChanged("Mon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> Tue {
            get {
                return this.tueField;
            }
            set {
                this.tueField = value;
                this.RaisePropertyChanged("Tue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> Wed {
            get {
                return this.wedField;
            }
            set {
                this.wedField = value;
                this.RaisePropertyChanged("Wed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> Thu {
            get {
                return this.thuField;
            }
            set {
                this.thuField = value;
                this.RaisePropertyChanged("Thu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<bool> Fri {
            get {
                return this.friField;
            }
            set {
                this.friField = value;
                this.RaisePropertyChanged("Fri");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<bool> Sat {
            get {
                return this.satField;
            }
            set {
                this.satField = value;
                this.RaisePropertyChanged("Sat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<bool> Sun {
            get {
                return this.sunField;
            }
            set {
                this.sunField = value;
                this.RaisePropertyChanged("Sun");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public OccupancyPrice[] OccupancyPrices {
            get {
                return this.occupancyPricesField;
            }
            set {
                this.occupancyPricesField = value;
                this.RaisePropertyChanged("OccupancyPrices");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<bool> CloseOut {
            get {
                return this.closeOutField;
            }
            set {
                this.closeOutField = value;
                this.RaisePropertyChanged("CloseOut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<short> Allotment {
            get {
                return this.allotmentField;
            }
            set {
                this.allotmentField = value;
                this.RaisePropertyChanged("Allotment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<byte> MinNightStay {
            get {
                return this.minNightStayField;
            }
            set {
                this.minNightStayField = value;
                this.RaisePropertyChanged("MinNightStay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<byte> MaxNightStay {
            get {
                return this.maxNightStayField;
            }
            set {
                this.maxNightStayField = value;
                this.RaisePropertyChanged("MaxNightStay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<byte> ReleaseDays {
            get {
                return this.releaseDaysField;
            }
            set {
                this.releaseDaysField = value;
                this.RaisePropertyChanged("ReleaseDays");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<bool> CloseToArrival {
            get {
                return this.closeToArrivalField;
            }
            set {
                this.closeToArrivalField = value;
                this.RaisePropertyChanged("CloseToArrival");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<bool> CloseToDeparture {
            get {
                return this.closeToDepartureField;
            }
            set {
                this.closeToDepartureField = value;
                this.RaisePropertyChanged("CloseToDeparture");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<bool> RecalculateInheritedPrices {
            get {
                return this.recalculateInheritedPricesField;
            }
            set {
                this.recalculateInheritedPricesField = value;
                this.RaisePropertyChanged("RecalculateInheritedPrices");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<bool> SetAllotmentForAllRatePlans {
            get {
                return this.setAllotmentForAllRatePlansField;
            }
            set {
                this.setAllotmentForAllRatePlansField = value;
                this.RaisePropertyChanged("SetAllotmentForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> SetCloseOutForAllRatePlans {
            get {
                return this.setCloseOutForAllRatePlansField;
            }
            set {
                this.setCloseOutForAllRatePlansField = value;
                this.RaisePropertyChanged("SetCloseOutForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> SetCloseToArrivalForAllRatePlans {
            get {
                return this.setCloseToArrivalForAllRatePlansField;
            }
            set {
                this.setCloseToArrivalForAllRatePlansField = value;
                this.RaisePropertyChanged("SetCloseToArrivalForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> SetCloseToDepartureForAllRatePlans {
            get {
                return this.setCloseToDepartureForAllRatePlansField;
            }
            set {
                this.setCloseToDepartureForAllRatePlansField = value;
                this.RaisePropertyChanged("SetCloseToDepartureForAllRatePlans");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> SetMinNightStayForAllRooms {
            get {
                return this.setMinNightStayForAllRoomsField;
            }
            set {
                this.setMinNightStayForAllRoomsField = value;
                this.RaisePropertyChanged("SetMinNightStayForAllRooms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> SetMaxNightStayForAllRooms {
            get {
                return this.setMaxNightStayForAllRoomsField;
            }
            set {
                this.setMaxNightStayForAllRoomsField = value;
                this.RaisePropertyChanged("SetMaxNightStayForAllRooms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> SetReleaseDaysForAllRooms {
            get {
                return this.setReleaseDaysForAllRoomsField;
            }
            set {
                this.setReleaseDaysForAllRoomsField = value;
                this.RaisePropertyChanged("SetReleaseDaysForAllRooms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> PartnerId {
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="XmlServices")]
    public class OccupancyPrice : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte occupancyField;
        
        private decimal priceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte Occupancy {
            get {
                return this.occupancyField;
            }
            set {
                this.occupancyField = value;
                this.RaisePropertyChanged("Occupancy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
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
    public class GetMultipleRatesRequestStateResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ResponseStatus statusField;
        
        private SetRateUnitState[] setRateUnitStatesField;
        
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
        public SetRateUnitState[] SetRateUnitStates {
            get {
                return this.setRateUnitStatesField;
            }
            set {
                this.setRateUnitStatesField = value;
                this.RaisePropertyChanged("SetRateUnitStates");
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
    public class SetRateUnitState : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int unitIdField;
        
        private RateUnitProcessState rateUnitStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int UnitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
                this.RaisePropertyChanged("UnitId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RateUnitProcessState RateUnitState {
            get {
                return this.rateUnitStateField;
            }
            set {
                this.rateUnitStateField = value;
                this.RaisePropertyChanged("RateUnitState");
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
