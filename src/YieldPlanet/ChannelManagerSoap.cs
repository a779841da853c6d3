namespace DormeMex.YieldPlanet
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="XmlServices", ConfigurationName="YieldPlanet.ChannelManagerSoap")]
    public interface ChannelManagerSoap
    {
        
        // CODEGEN: Generating message contract since the wrapper name (GetAddOnsRequest) of message GetAddOnsRequest does not match the default value (GetAddOns)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetAddOns", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAddOnsResponse GetAddOns(GetAddOnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetAddOns", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAddOnsResponse> GetAddOnsAsync(GetAddOnsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetAPIVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetAPIVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetAPIVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetAPIVersionAsync();
        
        // CODEGEN: Generating message contract since the wrapper name (GetPartnersRequest) of message GetPartnersRequest does not match the default value (GetPartners)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetPartners", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPartnersResponse GetPartners(GetPartnersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetPartners", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPartnersResponse> GetPartnersAsync(GetPartnersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckAvailabilityRequest) of message CheckAvailabilityRequest does not match the default value (CheckAvailability)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/CheckAvailability", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckAvailabilityResponse CheckAvailability(CheckAvailabilityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/CheckAvailability", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckAvailabilityResponse> CheckAvailabilityAsync(CheckAvailabilityRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ConfirmOrdersRequest) of message ConfirmOrdersRequest does not match the default value (ConfirmOrders)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ConfirmOrders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConfirmOrdersResponse ConfirmOrders(ConfirmOrdersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ConfirmOrders", ReplyAction="*")]
        System.Threading.Tasks.Task<ConfirmOrdersResponse> ConfirmOrdersAsync(ConfirmOrdersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetModifiedRatesRequest) of message GetModifiedRatesRequest does not match the default value (GetModifiedRates)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetModifiedRates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetModifiedRatesResponse GetModifiedRates(GetModifiedRatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetModifiedRates", ReplyAction="*")]
        System.Threading.Tasks.Task<GetModifiedRatesResponse> GetModifiedRatesAsync(GetModifiedRatesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetOrdersRequest) of message GetOrdersRequest does not match the default value (GetOrders)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetOrders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetOrdersResponse GetOrders(GetOrdersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetOrders", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOrdersResponse> GetOrdersAsync(GetOrdersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProductsRequest) of message GetProductsRequest does not match the default value (GetProducts)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetProducts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetProductsResponse GetProducts(GetProductsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetProducts", ReplyAction="*")]
        System.Threading.Tasks.Task<GetProductsResponse> GetProductsAsync(GetProductsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPropertiesRequest) of message GetPropertiesRequest does not match the default value (GetProperties)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetProperties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPropertiesResponse GetProperties(GetPropertiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetProperties", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPropertiesResponse> GetPropertiesAsync(GetPropertiesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRateInfoRequest) of message GetRateInfoRequest does not match the default value (GetRateInfo)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetRateInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRateInfoResponse GetRateInfo(GetRateInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetRateInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRateInfoResponse> GetRateInfoAsync(GetRateInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRatePlansRequest) of message GetRatePlansRequest does not match the default value (GetRatePlans)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetRatePlans", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRatePlansResponse GetRatePlans(GetRatePlansRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetRatePlans", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRatePlansResponse> GetRatePlansAsync(GetRatePlansRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRoomsRequest) of message GetRoomsRequest does not match the default value (GetRooms)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetRooms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRoomsResponse GetRooms(GetRoomsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetRooms", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRoomsResponse> GetRoomsAsync(GetRoomsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSupplementsRequest) of message GetSupplementsRequest does not match the default value (GetSupplements)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetSupplements", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSupplementsResponse GetSupplements(GetSupplementsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetSupplements", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSupplementsResponse> GetSupplementsAsync(GetSupplementsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (InsertOrderRequest) of message InsertOrderRequest does not match the default value (InsertOrder)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/InsertOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsertOrderResponse InsertOrder(InsertOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/InsertOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<InsertOrderResponse> InsertOrderAsync(InsertOrderRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CancelOrderRequest) of message CancelOrderRequest does not match the default value (CancelOrder)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/CancelOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelOrderResponse CancelOrder(CancelOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/CancelOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<CancelOrderResponse> CancelOrderAsync(CancelOrderRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ManageHotelRequest) of message ManageHotelRequest does not match the default value (ManageHotel)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ManageHotel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManageHotelResponse ManageHotel(ManageHotelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ManageHotel", ReplyAction="*")]
        System.Threading.Tasks.Task<ManageHotelResponse> ManageHotelAsync(ManageHotelRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ManageHotelRatePlanRequest) of message ManageHotelRatePlanRequest does not match the default value (ManageHotelRatePlan)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ManageHotelRatePlan", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManageHotelRatePlanResponse ManageHotelRatePlan(ManageHotelRatePlanRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ManageHotelRatePlan", ReplyAction="*")]
        System.Threading.Tasks.Task<ManageHotelRatePlanResponse> ManageHotelRatePlanAsync(ManageHotelRatePlanRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ManageHotelRoomRequest) of message ManageHotelRoomRequest does not match the default value (ManageHotelRoom)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ManageHotelRoom", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManageHotelRoomResponse ManageHotelRoom(ManageHotelRoomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/ManageHotelRoom", ReplyAction="*")]
        System.Threading.Tasks.Task<ManageHotelRoomResponse> ManageHotelRoomAsync(ManageHotelRoomRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetMultipleOccupancyRatesRequest) of message SetMultipleOccupancyRatesRequest does not match the default value (SetMultipleOccupancyRates)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetMultipleOccupancyRates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetMultipleOccupancyRatesResponse SetMultipleOccupancyRates(SetMultipleOccupancyRatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetMultipleOccupancyRates", ReplyAction="*")]
        System.Threading.Tasks.Task<SetMultipleOccupancyRatesResponse> SetMultipleOccupancyRatesAsync(SetMultipleOccupancyRatesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetMultipleRatesRequest) of message SetMultipleRatesRequest does not match the default value (SetMultipleRates)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetMultipleRates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetMultipleRatesResponse SetMultipleRates(SetMultipleRatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetMultipleRates", ReplyAction="*")]
        System.Threading.Tasks.Task<SetMultipleRatesResponse> SetMultipleRatesAsync(SetMultipleRatesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetMultipleRatesRequestStateRequest) of message GetMultipleRatesRequestStateRequest does not match the default value (GetMultipleRatesRequestState)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetMultipleRatesRequestState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMultipleRatesRequestStateResponse GetMultipleRatesRequestState(GetMultipleRatesRequestStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/GetMultipleRatesRequestState", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMultipleRatesRequestStateResponse> GetMultipleRatesRequestStateAsync(GetMultipleRatesRequestStateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetOccupancyRatesRequest) of message SetOccupancyRatesRequest does not match the default value (SetOccupancyRates)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetOccupancyRates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetOccupancyRatesResponse SetOccupancyRates(SetOccupancyRatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetOccupancyRates", ReplyAction="*")]
        System.Threading.Tasks.Task<SetOccupancyRatesResponse> SetOccupancyRatesAsync(SetOccupancyRatesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetRateRequest) of message SetRateRequest does not match the default value (SetRate)
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetRate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetRateResponse SetRate(SetRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="XmlServices/SetRate", ReplyAction="*")]
        System.Threading.Tasks.Task<SetRateResponse> SetRateAsync(SetRateRequest request);
    }
}
