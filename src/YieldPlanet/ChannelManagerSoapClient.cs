namespace DormeMex.YieldPlanet
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ChannelManagerSoapClient : System.ServiceModel.ClientBase<ChannelManagerSoap> {
        
        public ChannelManagerSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GetRoomsResponse GetRooms(GetRoomsRequest request) {
            return base.Channel.GetRooms(request);
        }
        
        public ConfirmOrdersResponse ConfirmOrders(ConfirmOrdersRequest request) {
            return base.Channel.ConfirmOrders(request);
        }
        
        public GetRatePlansResponse GetRatePlans(GetRatePlansRequest request) {
            return base.Channel.GetRatePlans(request);
        }
        
        public GetPropertiesResponse GetProperties(GetPropertiesRequest request) {
            return base.Channel.GetProperties(request);
        }
        
        public GetPartnersResponse GetPartners(GetPartnersRequest request) {
            return base.Channel.GetPartners(request);
        }
        
        public GetOrdersResponse GetOrders(GetOrdersRequest request) {
            return base.Channel.GetOrders(request);
        }
        
        public SetRateResponse SetRate(SetRateRequest request) {
            return base.Channel.SetRate(request);
        }
        
        public SetMultipleRatesResponse SetMultipleRates(SetMultipleRatesRequest request) {
            return base.Channel.SetMultipleRates(request);
        }
        
        public GetMultipleRatesRequestStateResponse GetMultipleRatesRequestState(GetMultipleRatesRequestStateRequest request) {
            return base.Channel.GetMultipleRatesRequestState(request);
        }
    }
}
