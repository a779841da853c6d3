using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DormeMex.YieldPlanet
{
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class GetMultipleRatesRequestStateRequest : object, INotifyPropertyChanged {
		
		private UserCredentials credentialsField;
		
		private int requestIdField;
		
		[XmlElement(Order=0)]
		public UserCredentials Credentials {
			get {
				return this.credentialsField;
			}
			set {
				this.credentialsField = value;
				this.RaisePropertyChanged("Credentials");
			}
		}
		
		[XmlElement(Order=1)]
		public int RequestId {
			get {
				return this.requestIdField;
			}
			set {
				this.requestIdField = value;
				this.RaisePropertyChanged("RequestId");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class SetMultipleRatesResponse : object, INotifyPropertyChanged {
		
		private ResponseStatus statusField;
		
		private int requestIdField;
		
		[XmlElement(Order=0)]
		public ResponseStatus Status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
				this.RaisePropertyChanged("Status");
			}
		}
		
		[XmlElement(Order=1)]
		public int RequestId {
			get {
				return this.requestIdField;
			}
			set {
				this.requestIdField = value;
				this.RaisePropertyChanged("RequestId");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class SetRateUnit : object, INotifyPropertyChanged {
		
		private int hotelIdField;
		
		private int roomIdField;
		
		private int ratePlanIdField;
		
		private System.DateTime dateFromField;
		
		private System.DateTime dateTillField;
		
		private bool? monField;
		
		private bool? tueField;
		
		private bool? wedField;
		
		private bool? thuField;
		
		private bool? friField;
		
		private bool? satField;
		
		private bool? sunField;
		
		private decimal? priceField;
		
		private bool? closeOutField;
		
		private short? allotmentField;
		
		private byte? minNightStayField;
		
		private byte? maxNightStayField;
		
		private byte? releaseDaysField;
		
		private bool? closeToArrivalField;
		
		private bool? closeToDepartureField;
		
		private bool? recalculateInheritedPricesField;
		
		private int unitIdField;
		
		[XmlElement(Order=0)]
		public int HotelId {
			get {
				return this.hotelIdField;
			}
			set {
				this.hotelIdField = value;
				this.RaisePropertyChanged("HotelId");
			}
		}
		
		[XmlElement(Order=1)]
		public int RoomId {
			get {
				return this.roomIdField;
			}
			set {
				this.roomIdField = value;
				this.RaisePropertyChanged("RoomId");
			}
		}
		
		[XmlElement(Order=2)]
		public int RatePlanId {
			get {
				return this.ratePlanIdField;
			}
			set {
				this.ratePlanIdField = value;
				this.RaisePropertyChanged("RatePlanId");
			}
		}
		
		[XmlElement(Order=3)]
		public System.DateTime DateFrom {
			get {
				return this.dateFromField;
			}
			set {
				this.dateFromField = value;
				this.RaisePropertyChanged("DateFrom");
			}
		}
		
		[XmlElement(Order=4)]
		public System.DateTime DateTill {
			get {
				return this.dateTillField;
			}
			set {
				this.dateTillField = value;
				this.RaisePropertyChanged("DateTill");
			}
		}
		
		[XmlElement(IsNullable=true, Order=5)]
		public bool? Mon {
			get {
				return this.monField;
			}
			set {
				this.monField = value;
				this.RaisePropertyChanged("Mon");
			}
		}
		
		[XmlElement(IsNullable=true, Order=6)]
		public bool? Tue {
			get {
				return this.tueField;
			}
			set {
				this.tueField = value;
				this.RaisePropertyChanged("Tue");
			}
		}
		
		[XmlElement(IsNullable=true, Order=7)]
		public bool? Wed {
			get {
				return this.wedField;
			}
			set {
				this.wedField = value;
				this.RaisePropertyChanged("Wed");
			}
		}
		
		[XmlElement(IsNullable=true, Order=8)]
		public bool? Thu {
			get {
				return this.thuField;
			}
			set {
				this.thuField = value;
				this.RaisePropertyChanged("Thu");
			}
		}
		
		[XmlElement(IsNullable=true, Order=9)]
		public bool? Fri {
			get {
				return this.friField;
			}
			set {
				this.friField = value;
				this.RaisePropertyChanged("Fri");
			}
		}
		
		[XmlElement(IsNullable=true, Order=10)]
		public bool? Sat {
			get {
				return this.satField;
			}
			set {
				this.satField = value;
				this.RaisePropertyChanged("Sat");
			}
		}
		
		[XmlElement(IsNullable=true, Order=11)]
		public bool? Sun {
			get {
				return this.sunField;
			}
			set {
				this.sunField = value;
				this.RaisePropertyChanged("Sun");
			}
		}
		
		[XmlElement(IsNullable=true, Order=12)]
		public decimal? Price {
			get {
				return this.priceField;
			}
			set {
				this.priceField = value;
				this.RaisePropertyChanged("Price");
			}
		}
		
		[XmlElement(IsNullable=true, Order=13)]
		public bool? CloseOut {
			get {
				return this.closeOutField;
			}
			set {
				this.closeOutField = value;
				this.RaisePropertyChanged("CloseOut");
			}
		}
		
		[XmlElement(IsNullable=true, Order=14)]
		public short? Allotment {
			get {
				return this.allotmentField;
			}
			set {
				this.allotmentField = value;
				this.RaisePropertyChanged("Allotment");
			}
		}
		
		[XmlElement(IsNullable=true, Order=15)]
		public byte? MinNightStay {
			get {
				return this.minNightStayField;
			}
			set {
				this.minNightStayField = value;
				this.RaisePropertyChanged("MinNightStay");
			}
		}
		
		[XmlElement(IsNullable=true, Order=16)]
		public byte? MaxNightStay {
			get {
				return this.maxNightStayField;
			}
			set {
				this.maxNightStayField = value;
				this.RaisePropertyChanged("MaxNightStay");
			}
		}
		
		[XmlElement(IsNullable=true, Order=17)]
		public byte? ReleaseDays {
			get {
				return this.releaseDaysField;
			}
			set {
				this.releaseDaysField = value;
				this.RaisePropertyChanged("ReleaseDays");
			}
		}
		
		[XmlElement(IsNullable=true, Order=18)]
		public bool? CloseToArrival {
			get {
				return this.closeToArrivalField;
			}
			set {
				this.closeToArrivalField = value;
				this.RaisePropertyChanged("CloseToArrival");
			}
		}
		
		[XmlElement(IsNullable=true, Order=19)]
		public bool? CloseToDeparture {
			get {
				return this.closeToDepartureField;
			}
			set {
				this.closeToDepartureField = value;
				this.RaisePropertyChanged("CloseToDeparture");
			}
		}
		
		[XmlElement(IsNullable=true, Order=20)]
		public bool? RecalculateInheritedPrices {
			get {
				return this.recalculateInheritedPricesField;
			}
			set {
				this.recalculateInheritedPricesField = value;
				this.RaisePropertyChanged("RecalculateInheritedPrices");
			}
		}
		
		[XmlElement(Order=21)]
		public int UnitId {
			get {
				return this.unitIdField;
			}
			set {
				this.unitIdField = value;
				this.RaisePropertyChanged("UnitId");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class SetMultipleRatesRequest : object, INotifyPropertyChanged {
		
		private UserCredentials credentialsField;
		
		private SetRateUnit[] ratesField;
		
		private string feedbackUrlField;
		
		[XmlElement(Order=0)]
		public UserCredentials Credentials {
			get {
				return this.credentialsField;
			}
			set {
				this.credentialsField = value;
				this.RaisePropertyChanged("Credentials");
			}
		}
		
		[XmlArray(Order=1)]
		public SetRateUnit[] Rates {
			get {
				return this.ratesField;
			}
			set {
				this.ratesField = value;
				this.RaisePropertyChanged("Rates");
			}
		}
		
		[XmlElement(Order=2)]
		public string FeedbackUrl {
			get {
				return this.feedbackUrlField;
			}
			set {
				this.feedbackUrlField = value;
				this.RaisePropertyChanged("FeedbackUrl");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class SetMultipleOccupancyRatesResponse : object, INotifyPropertyChanged {
		
		private ResponseStatus statusField;
		
		private int requestIdField;
		
		[XmlElement(Order=0)]
		public ResponseStatus Status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
				this.RaisePropertyChanged("Status");
			}
		}
		
		[XmlElement(Order=1)]
		public int RequestId {
			get {
				return this.requestIdField;
			}
			set {
				this.requestIdField = value;
				this.RaisePropertyChanged("RequestId");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class SetOccupancyRateUnit : object, INotifyPropertyChanged {
		
		private int hotelIdField;
		
		private int roomIdField;
		
		private int ratePlanIdField;
		
		private System.DateTime dateFromField;
		
		private System.DateTime dateTillField;
		
		private bool? monField;
		
		private bool? tueField;
		
		private bool? wedField;
		
		private bool? thuField;
		
		private bool? friField;
		
		private bool? satField;
		
		private bool? sunField;
		
		private OccupancyPrice[] occupancyPricesField;
		
		private bool? closeOutField;
		
		private short? allotmentField;
		
		private byte? minNightStayField;
		
		private byte? maxNightStayField;
		
		private byte? releaseDaysField;
		
		private bool? closeToArrivalField;
		
		private bool? closeToDepartureField;
		
		private bool? recalculateInheritedPricesField;
		
		private int unitIdField;
		
		[XmlElement(Order=0)]
		public int HotelId {
			get {
				return this.hotelIdField;
			}
			set {
				this.hotelIdField = value;
				this.RaisePropertyChanged("HotelId");
			}
		}
		
		[XmlElement(Order=1)]
		public int RoomId {
			get {
				return this.roomIdField;
			}
			set {
				this.roomIdField = value;
				this.RaisePropertyChanged("RoomId");
			}
		}
		
		[XmlElement(Order=2)]
		public int RatePlanId {
			get {
				return this.ratePlanIdField;
			}
			set {
				this.ratePlanIdField = value;
				this.RaisePropertyChanged("RatePlanId");
			}
		}
		
		[XmlElement(Order=3)]
		public System.DateTime DateFrom {
			get {
				return this.dateFromField;
			}
			set {
				this.dateFromField = value;
				this.RaisePropertyChanged("DateFrom");
			}
		}
		
		[XmlElement(Order=4)]
		public System.DateTime DateTill {
			get {
				return this.dateTillField;
			}
			set {
				this.dateTillField = value;
				this.RaisePropertyChanged("DateTill");
			}
		}
		
		[XmlElement(IsNullable=true, Order=5)]
		public bool? Mon {
			get {
				return this.monField;
			}
			set {
				this.monField = value;
				this.RaisePropertyChanged("Mon");
			}
		}
		
		[XmlElement(IsNullable=true, Order=6)]
		public bool? Tue {
			get {
				return this.tueField;
			}
			set {
				this.tueField = value;
				this.RaisePropertyChanged("Tue");
			}
		}
		
		[XmlElement(IsNullable=true, Order=7)]
		public bool? Wed {
			get {
				return this.wedField;
			}
			set {
				this.wedField = value;
				this.RaisePropertyChanged("Wed");
			}
		}
		
		[XmlElement(IsNullable=true, Order=8)]
		public bool? Thu {
			get {
				return this.thuField;
			}
			set {
				this.thuField = value;
				this.RaisePropertyChanged("Thu");
			}
		}
		
		[XmlElement(IsNullable=true, Order=9)]
		public bool? Fri {
			get {
				return this.friField;
			}
			set {
				this.friField = value;
				this.RaisePropertyChanged("Fri");
			}
		}
		
		[XmlElement(IsNullable=true, Order=10)]
		public bool? Sat {
			get {
				return this.satField;
			}
			set {
				this.satField = value;
				this.RaisePropertyChanged("Sat");
			}
		}
		
		[XmlElement(IsNullable=true, Order=11)]
		public bool? Sun {
			get {
				return this.sunField;
			}
			set {
				this.sunField = value;
				this.RaisePropertyChanged("Sun");
			}
		}
		
		[XmlArray(Order=12)]
		public OccupancyPrice[] OccupancyPrices {
			get {
				return this.occupancyPricesField;
			}
			set {
				this.occupancyPricesField = value;
				this.RaisePropertyChanged("OccupancyPrices");
			}
		}
		
		[XmlElement(IsNullable=true, Order=13)]
		public bool? CloseOut {
			get {
				return this.closeOutField;
			}
			set {
				this.closeOutField = value;
				this.RaisePropertyChanged("CloseOut");
			}
		}
		
		[XmlElement(IsNullable=true, Order=14)]
		public short? Allotment {
			get {
				return this.allotmentField;
			}
			set {
				this.allotmentField = value;
				this.RaisePropertyChanged("Allotment");
			}
		}
		
		[XmlElement(IsNullable=true, Order=15)]
		public byte? MinNightStay {
			get {
				return this.minNightStayField;
			}
			set {
				this.minNightStayField = value;
				this.RaisePropertyChanged("MinNightStay");
			}
		}
		
		[XmlElement(IsNullable=true, Order=16)]
		public byte? MaxNightStay {
			get {
				return this.maxNightStayField;
			}
			set {
				this.maxNightStayField = value;
				this.RaisePropertyChanged("MaxNightStay");
			}
		}
		
		[XmlElement(IsNullable=true, Order=17)]
		public byte? ReleaseDays {
			get {
				return this.releaseDaysField;
			}
			set {
				this.releaseDaysField = value;
				this.RaisePropertyChanged("ReleaseDays");
			}
		}
		
		[XmlElement(IsNullable=true, Order=18)]
		public bool? CloseToArrival {
			get {
				return this.closeToArrivalField;
			}
			set {
				this.closeToArrivalField = value;
				this.RaisePropertyChanged("CloseToArrival");
			}
		}
		
		[XmlElement(IsNullable=true, Order=19)]
		public bool? CloseToDeparture {
			get {
				return this.closeToDepartureField;
			}
			set {
				this.closeToDepartureField = value;
				this.RaisePropertyChanged("CloseToDeparture");
			}
		}
		
		[XmlElement(IsNullable=true, Order=20)]
		public bool? RecalculateInheritedPrices {
			get {
				return this.recalculateInheritedPricesField;
			}
			set {
				this.recalculateInheritedPricesField = value;
				this.RaisePropertyChanged("RecalculateInheritedPrices");
			}
		}
		
		[XmlElement(Order=21)]
		public int UnitId {
			get {
				return this.unitIdField;
			}
			set {
				this.unitIdField = value;
				this.RaisePropertyChanged("UnitId");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class SetMultipleOccupancyRatesRequest : object, INotifyPropertyChanged {
		
		private UserCredentials credentialsField;
		
		private SetOccupancyRateUnit[] ratesField;
		
		private string feedbackUrlField;
		
		[XmlElement(Order=0)]
		public UserCredentials Credentials {
			get {
				return this.credentialsField;
			}
			set {
				this.credentialsField = value;
				this.RaisePropertyChanged("Credentials");
			}
		}
		
		[XmlArray(Order=1)]
		public SetOccupancyRateUnit[] Rates {
			get {
				return this.ratesField;
			}
			set {
				this.ratesField = value;
				this.RaisePropertyChanged("Rates");
			}
		}
		
		[XmlElement(Order=2)]
		public string FeedbackUrl {
			get {
				return this.feedbackUrlField;
			}
			set {
				this.feedbackUrlField = value;
				this.RaisePropertyChanged("FeedbackUrl");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class ManageHotelRoomResponse : object, INotifyPropertyChanged {
		
		private ResponseStatus statusField;
		
		private int roomIdField;
		
		private string tOLRoomCodeField;
		
		[XmlElement(Order=0)]
		public ResponseStatus Status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
				this.RaisePropertyChanged("Status");
			}
		}
		
		[XmlElement(Order=1)]
		public int RoomId {
			get {
				return this.roomIdField;
			}
			set {
				this.roomIdField = value;
				this.RaisePropertyChanged("RoomId");
			}
		}
		
		[XmlElement(Order=2)]
		public string TOLRoomCode {
			get {
				return this.tOLRoomCodeField;
			}
			set {
				this.tOLRoomCodeField = value;
				this.RaisePropertyChanged("TOLRoomCode");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class NullableOccupancyPrice : object, INotifyPropertyChanged {
		
		private byte? occupancyField;
		
		private decimal priceField;
		
		[XmlElement(IsNullable=true, Order=0)]
		public byte? Occupancy {
			get {
				return this.occupancyField;
			}
			set {
				this.occupancyField = value;
				this.RaisePropertyChanged("Occupancy");
			}
		}
		
		[XmlElement(Order=1)]
		public decimal Price {
			get {
				return this.priceField;
			}
			set {
				this.priceField = value;
				this.RaisePropertyChanged("Price");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class RoomData : object, INotifyPropertyChanged {
		
		private int? idField;
		
		private string nameField;
		
		private bool activeField;
		
		private byte? minNumAdultsField;
		
		private byte maxNumAdultsField;
		
		private byte numChildrenField;
		
		private byte? baseOccupancyField;
		
		private byte defaultAllotmentField;
		
		private NullableOccupancyPrice[] minPricesField;
		
		private NullableOccupancyPrice[] maxPricesField;
		
		private NullableOccupancyPrice[] defaultPricesField;
		
		[XmlElement(IsNullable=true, Order=0)]
		public int? Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
				this.RaisePropertyChanged("Id");
			}
		}
		
		[XmlElement(Order=1)]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
				this.RaisePropertyChanged("Name");
			}
		}
		
		[XmlElement(Order=2)]
		public bool Active {
			get {
				return this.activeField;
			}
			set {
				this.activeField = value;
				this.RaisePropertyChanged("Active");
			}
		}
		
		[XmlElement(IsNullable=true, Order=3)]
		public byte? MinNumAdults {
			get {
				return this.minNumAdultsField;
			}
			set {
				this.minNumAdultsField = value;
				this.RaisePropertyChanged("MinNumAdults");
			}
		}
		
		[XmlElement(Order=4)]
		public byte MaxNumAdults {
			get {
				return this.maxNumAdultsField;
			}
			set {
				this.maxNumAdultsField = value;
				this.RaisePropertyChanged("MaxNumAdults");
			}
		}
		
		[XmlElement(Order=5)]
		public byte NumChildren {
			get {
				return this.numChildrenField;
			}
			set {
				this.numChildrenField = value;
				this.RaisePropertyChanged("NumChildren");
			}
		}
		
		[XmlElement(IsNullable=true, Order=6)]
		public byte? BaseOccupancy {
			get {
				return this.baseOccupancyField;
			}
			set {
				this.baseOccupancyField = value;
				this.RaisePropertyChanged("BaseOccupancy");
			}
		}
		
		[XmlElement(Order=7)]
		public byte DefaultAllotment {
			get {
				return this.defaultAllotmentField;
			}
			set {
				this.defaultAllotmentField = value;
				this.RaisePropertyChanged("DefaultAllotment");
			}
		}
		
		[XmlArray(Order=8)]
		[XmlArrayItem(IsNullable=false)]
		public NullableOccupancyPrice[] MinPrices {
			get {
				return this.minPricesField;
			}
			set {
				this.minPricesField = value;
				this.RaisePropertyChanged("MinPrices");
			}
		}
		
		[XmlArray(Order=9)]
		[XmlArrayItem(IsNullable=false)]
		public NullableOccupancyPrice[] MaxPrices {
			get {
				return this.maxPricesField;
			}
			set {
				this.maxPricesField = value;
				this.RaisePropertyChanged("MaxPrices");
			}
		}
		
		[XmlArray(Order=10)]
		[XmlArrayItem(IsNullable=false)]
		public NullableOccupancyPrice[] DefaultPrices {
			get {
				return this.defaultPricesField;
			}
			set {
				this.defaultPricesField = value;
				this.RaisePropertyChanged("DefaultPrices");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace="XmlServices")]
	public class ManageHotelRoomRequest : object, INotifyPropertyChanged {
		
		private HotelCredentials credentialsField;
		
		private OperationType operationField;
		
		private RoomData roomField;
		
		private string tagField;
		
		[XmlElement(Order=0)]
		public HotelCredentials Credentials {
			get {
				return this.credentialsField;
			}
			set {
				this.credentialsField = value;
				this.RaisePropertyChanged("Credentials");
			}
		}
		
		[XmlElement(Order=1)]
		public OperationType Operation {
			get {
				return this.operationField;
			}
			set {
				this.operationField = value;
				this.RaisePropertyChanged("Operation");
			}
		}
		
		[XmlElement(Order=2)]
		public RoomData Room {
			get {
				return this.roomField;
			}
			set {
				this.roomField = value;
				this.RaisePropertyChanged("Room");
			}
		}
		
		[XmlElement(Order=3)]
		public string Tag {
			get {
				return this.tagField;
			}
			set {
				this.tagField = value;
				this.RaisePropertyChanged("Tag");
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
