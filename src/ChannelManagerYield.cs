/*
 * Wraps a SOAP channel-manager service so that callers who only pass plain values and untyped
 * objects can read rooms, rate plans, properties, partners and orders, confirm orders, and push
 * one or many rate and allotment updates. Each service method builds its own HTTPS binding, client
 * and credentials per call, so no connection state is kept between calls; the only shared state is
 * the process-wide TLS setting and the endpoint address read from the environment. On success a
 * service method returns a two-element list holding the request and then the response; on any
 * exception it returns an error string instead, so callers must check the returned type. Batch
 * calls need a list built first through the helper methods: create an empty list, create items,
 * add each item, then pass the list to the matching service method, which casts it back.
 */
using DormeMex.YieldPlanet;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.ServiceModel;


namespace DormeMex
{
    /// <summary>
    /// The class has no instance fields, so one instance can serve any number of hotels and calls;
    /// every method takes all its inputs as arguments.
    /// </summary>
    public class ChannelManagerYield
    {
        /// <summary>
        /// Read on every access rather than cached, so changing the environment variable takes
        /// effect on the next call; when the variable is unset, the built-in service address is
        /// used.
        /// </summary>
        private static string Uri => Environment.GetEnvironmentVariable("YIELDPLANET_URL") ?? "https://secure.yieldplanet.com/XmlServices/ChannelManager/v3.6.asmx";


        /// <summary>
        /// Sends credentials only and returns the rooms response paired with its request, or an
        /// error string such as "Err DLL - metoda getRoomsYield - " followed by the exception
        /// message.
        /// </summary>
        public object getRoomsYield(string username, string password, int hotelID)
        {
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this affects every
                // HTTPS connection in the process. It is replaced only when it is exactly Ssl3
                // combined with Tls; any other value, including one set elsewhere by the host, is
                // left as it is. The same check opens every method that calls the service.
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // Built with no security, then switched to Transport below, so the final binding
                // is HTTPS with no client credential at transport level. The hotel credentials
                // travel inside the request body instead. Buffer and message sizes stay at WCF
                // defaults here, so a response larger than 65536 bytes fails and comes back as the
                // error string.
                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                // In Transport mode WCF requires an https address, so an http value in the
                // environment variable throws when the client is built; the catch turns that into
                // the error string.
                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                GetRoomsRequest getRoomsRequest = new GetRoomsRequest();

                // A new credentials object per call; the hotel id, user name and password are sent
                // unvalidated, and the service alone decides whether they are accepted.
                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;


                getRoomsRequest.Credentials = hotelCredentials;
                // Synchronous call that blocks until the service answers or the binding timeout
                // expires; a SOAP fault or network failure throws and ends up in the catch below.
                GetRoomsResponse getRoomsResponse = channelManagerClient.GetRooms(getRoomsRequest);

                // The request is returned at index 0 and the response at index 1, so a caller can
                // log what was sent next to what came back; every service method in this class
                // uses that same order.
                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(getRoomsRequest);
                raspunsList.Add(getRoomsResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                // The prefix is fixed text plus the method name, so callers can tell a failure
                // from a success by type or by the leading "Err DLL" text.
                return "Err DLL - metoda getRoomsYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Expects listaConfirmari to be the List&lt;OrderToConfirm&gt; built through
        /// getOrdersToConfirmNewList and addOrderToConfirmToList. Any other type makes the cast
        /// throw, and null makes ToArray throw; both are returned as the error string, and the
        /// service is never called in either case.
        /// </summary>
        public object confirmOrdersYield(string username, string password, int hotelID, object listaConfirmari)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                // The three limits are raised together because in buffered transfer mode WCF
                // requires MaxBufferSize to match MaxReceivedMessageSize; raising only one makes
                // the binding fail validation.
                httpBinding.MaxBufferSize = Int32.MaxValue;
                httpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                httpBinding.MaxBufferPoolSize = Int32.MaxValue;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                var confirmOrdersRequest = new ConfirmOrdersRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;

                confirmOrdersRequest.Credentials = hotelCredentials;

                List<OrderToConfirm> lista = (List<OrderToConfirm>)listaConfirmari;
                // Copies the list into an array at this moment, so items added to the list after
                // this point do not reach the request; an empty list sends an empty array.
                confirmOrdersRequest.OrdersToConfirm = lista.ToArray();
                ConfirmOrdersResponse confirmOrdersResponse = channelManagerClient.ConfirmOrders(confirmOrdersRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(confirmOrdersRequest);
                raspunsList.Add(confirmOrdersResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda confirmOrdersYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Builds one order-confirmation item from an order code and partner id without contacting
        /// the service; the result is meant to be passed to addOrderToConfirmToList.
        /// </summary>
        public object getOrdersToConfirmNewObject(String orderCode, int partnerId)
        {
            try
            {
                var item = new OrderToConfirm();
                item.Code = orderCode;
                item.PartnerId = partnerId;

                return item;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getOrdersToConfirmNewObject - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Returns a new empty list typed as object, so callers that cannot name
        /// List&lt;OrderToConfirm&gt; can still hold it and pass it back to addOrderToConfirmToList
        /// and confirmOrdersYield.
        /// </summary>
        public object getOrdersToConfirmNewList()
        {
            try
            {
                List<OrderToConfirm> ordersList = new List<OrderToConfirm>();
                return ordersList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getOrdersToConfirmNewList - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Both arguments are cast back to their concrete types. Passing the wrong type makes the
        /// cast throw and returns an error string instead of the list, so a caller that keeps
        /// reassigning its list from this return value loses that list on a bad call.
        /// </summary>
        public object addOrderToConfirmToList(object orderToConfirmList, object orderToConfirm)
        {
            try
            {
                var item = (OrderToConfirm)orderToConfirm;
                var list = (List<OrderToConfirm>)orderToConfirmList;

                // Mutates the list passed in and returns the same instance, so the caller's
                // reference and the return value point to one list; adding the same item twice
                // sends it twice.
                list.Add(item);

                return list;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda setOrderToConfirmCode - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Same flow as getRoomsYield with the rate-plans operation; the binding uses default
        /// message-size limits, so a large rate-plan list fails rather than being cut short.
        /// </summary>
        public object getRatePlansYield(string username, string password, int hotelID)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                GetRatePlansRequest getRatePlansRequest = new GetRatePlansRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;


                getRatePlansRequest.Credentials = hotelCredentials;
                GetRatePlansResponse getRatePlansResponse = channelManagerClient.GetRatePlans(getRatePlansRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(getRatePlansRequest);
                raspunsList.Add(getRatePlansResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getRatePlansYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Same credential-only flow as getRoomsYield, calling the properties operation and
        /// returning the request and response pair or an error string.
        /// </summary>
        public object getPropertiesYield(string username, string password, int hotelID)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                GetPropertiesRequest getPropertiesRequest = new GetPropertiesRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;


                getPropertiesRequest.Credentials = hotelCredentials;
                GetPropertiesResponse getPropertiesResponse = channelManagerClient.GetProperties(getPropertiesRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(getPropertiesRequest);
                raspunsList.Add(getPropertiesResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getPropertiesYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Same credential-only flow as getRoomsYield, calling the partners operation and returning
        /// the request and response pair or an error string.
        /// </summary>
        public object getPartnersYield(string username, string password, int hotelID)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                GetPartnersRequest getPartnersRequest = new GetPartnersRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;


                getPartnersRequest.Credentials = hotelCredentials;
                GetPartnersResponse getPartnersResponse = channelManagerClient.GetPartners(getPartnersRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(getPartnersRequest);
                raspunsList.Add(getPartnersResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getPartnersYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Every date filter is passed as a string and applied only when non-empty, so null or
        /// empty leaves that request field at its default and the filter is not set. OrderCode
        /// follows the same rule. A string that Utils.getDateTimeFromString cannot convert throws
        /// there, and the whole call returns the error string before any request is sent.
        /// </summary>
        public object getOrdersYield(string username, string password, int hotelID, bool onlyNotConfirmed, string ArrivalSince, string ArrivalTill, string StatusChangedSince, string StatusChangedTill, string SubmittedSince, string SubmittedTill, string OrderCode)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                // Five-minute send and receive timeouts, longer than the WCF default of one minute
                // used by the other methods, giving large order queries time to finish.
                httpBinding.ReceiveTimeout = new TimeSpan(0, 5, 0);
                httpBinding.SendTimeout = new TimeSpan(0, 5, 0);
                // Raised together for the same buffered-mode reason as in confirmOrdersYield, so
                // order lists far above the 65536-byte default can be received.
                httpBinding.MaxBufferSize = Int32.MaxValue;
                httpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                httpBinding.MaxBufferPoolSize = Int32.MaxValue;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                GetOrdersRequest getOrdersRequest = new GetOrdersRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;


                getOrdersRequest.Credentials = hotelCredentials;
                // Set explicitly to false on every call rather than left to the request type's
                // default, so the service's UTC flag is always sent off.
                getOrdersRequest.AllTimesAsUtc = false;
                // Passed straight through; when false, the service's own rules decide which
                // confirmed orders are included.
                getOrdersRequest.OnlyNotConfirmed = onlyNotConfirmed;

                if (!string.IsNullOrEmpty(ArrivalSince))
                    getOrdersRequest.ArrivalSince = Utils.getDateTimeFromString(ArrivalSince);

                if (!string.IsNullOrEmpty(ArrivalTill))
                    getOrdersRequest.ArrivalTill = Utils.getDateTimeFromString(ArrivalTill);

                if (!string.IsNullOrEmpty(StatusChangedSince))
                    getOrdersRequest.StatusChangedSince = Utils.getDateTimeFromString(StatusChangedSince);

                if (!string.IsNullOrEmpty(StatusChangedTill))
                    getOrdersRequest.StatusChangedTill = Utils.getDateTimeFromString(StatusChangedTill);

                if (!string.IsNullOrEmpty(SubmittedSince))
                    getOrdersRequest.SubmittedSince = Utils.getDateTimeFromString(SubmittedSince);

                if (!string.IsNullOrEmpty(SubmittedTill))
                    getOrdersRequest.SubmittedTill = Utils.getDateTimeFromString(SubmittedTill);

                if (!string.IsNullOrEmpty(OrderCode))
                    getOrdersRequest.OrderCode = OrderCode;


                // The request is sent with whatever subset of filters was set above; with no dates
                // and no order code, only the credentials and the two flags limit the result.
                GetOrdersResponse getOrdersResponse = channelManagerClient.GetOrders(getOrdersRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(getOrdersRequest);
                raspunsList.Add(getOrdersResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getOrdersYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Sends one rate and allotment update for one room and rate plan over a date range. Empty
        /// date strings leave DateFrom or DateTill at the request type's default values, so the
        /// service sees no date for that end of the range.
        /// </summary>
        public object setRateYield(string username, string password, int hotelID, string dateFrom, string dateTill, int ratePlanId, int roomID, int disp, bool setAllotmentForAllRatePlans)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                var setRateRequest = new SetRateRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;

                setRateRequest.Credentials = hotelCredentials;
                setRateRequest.RatePlanId = ratePlanId;
                setRateRequest.RoomId = roomID;
                // Passed straight through; when true it asks the service to apply the allotment
                // across the hotel's rate plans, not only the one named by ratePlanId.
                setRateRequest.SetAllotmentForAllRatePlans = setAllotmentForAllRatePlans;
                // Unchecked narrowing from int to short: values from -32768 to 32767 pass
                // unchanged, larger ones wrap, for example 40000 becomes 40000 - 65536 = -25536,
                // and no exception is raised.
                setRateRequest.Allotment = (short)disp;

                if (!string.IsNullOrEmpty(dateFrom))
                    setRateRequest.DateFrom = Utils.getDateTimeFromString(dateFrom);

                if (!string.IsNullOrEmpty(dateTill))
                    setRateRequest.DateTill = Utils.getDateTimeFromString(dateTill);

                SetRateResponse setRateResponse = channelManagerClient.SetRate(setRateRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(setRateRequest);
                raspunsList.Add(setRateResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda setRateYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Expects ratesList to be the List&lt;SetRateUnit&gt; built through
        /// getMultipleRatesNewList, getRateUnitNewObject and addRateToList; a wrong type or null
        /// throws before the service call and returns the error string.
        /// </summary>
        public object setMultipleRatesYield(string username, string password, int hotelID, Object ratesList)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);
                var setMultipleRatesRequest = new SetMultipleRatesRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;

                setMultipleRatesRequest.Credentials = hotelCredentials;

                List<SetRateUnit> lista = (List<SetRateUnit>)ratesList;
                // The array is a snapshot of the list at this point, and the units keep the order
                // in which they were added.
                setMultipleRatesRequest.Rates = lista.ToArray();

                // Uses default buffer and message limits, unlike confirmOrdersYield, so only the
                // response size is limited here.
                SetMultipleRatesResponse setMultipleRatesResponse = channelManagerClient.SetMultipleRates(setMultipleRatesRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(setMultipleRatesRequest);
                raspunsList.Add(setMultipleRatesResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda setMultipleRatesYield - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Builds one rate unit without contacting the service. The unit carries its own hotel id,
        /// separate from the hotel id in the credentials of setMultipleRatesYield, and unitID is
        /// stored as given.
        /// </summary>
        public object getRateUnitNewObject(String dateFrom, String dateTill, int hotelID, int ratePlanId, int roomID, int disp, int unitID)
        {
            try
            {
                SetRateUnit item = new SetRateUnit();

                // Empty date strings leave the unit's dates at their default values, as in
                // setRateYield; a string that cannot be converted throws and returns the error
                // string instead of a unit.
                if (!string.IsNullOrEmpty(dateFrom))
            item.DateFrom = Utils.getDateTimeFromString(dateFrom);

                if (!string.IsNullOrEmpty(dateTill))
            item.DateTill = Utils.getDateTimeFromString(dateTill);

                item.HotelId = hotelID;
                item.RatePlanId = ratePlanId;
                item.RoomId = roomID;
                // Same unchecked short narrowing as in setRateYield, so an availability of 40000
                // is stored as -25536.
                item.Allotment = (short)disp;
                item.UnitId = unitID;

                return item;
            }
            catch (System.Exception ex)
            {
                return "Err DLL - metoda getRateUnitNewObject - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Returns a new empty list typed as object, to be filled with addRateToList and then
        /// passed to setMultipleRatesYield.
        /// </summary>
        public object getMultipleRatesNewList()
        {
            try
            {
                List<SetRateUnit> ratesList = new List<SetRateUnit>();
                return ratesList;
            }
            catch (System.Exception ex)
            {
                return "Err DLL - metoda getMultipleRatesNewList - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Casts both arguments back to their concrete types and appends the unit to the caller's
        /// list; a wrong type returns an error string instead of the list.
        /// </summary>
        public object addRateToList(object multipleRatesList, object setRateUnit)
        {
            try
            {
                var item = (SetRateUnit)setRateUnit;
                var lista = (List<SetRateUnit>)multipleRatesList;

                // Mutates the list in place and returns the same instance, so repeated calls on
                // one list build up the batch without copying it.
                lista.Add(item);

                return lista;
            }
            catch (System.Exception ex)
            {
                return "Err DLL - metoda addRateToList - " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// Queries the service for the state of a batch by its request id; the id is passed as
        /// given and is not checked here.
        /// </summary>
        public object getMultipleRatesRequestStateYield(string username, string password, int hotelID, int requestID)
        {
            try
            {
                if (ServicePointManager.SecurityProtocol == (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls))
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                BasicHttpBinding httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                httpBinding.Name = "BasicHttpBinding_ChannelManagerSoap";
                httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                httpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;

                var endpointAddress = new EndpointAddress(Uri);
                ChannelManagerSoapClient channelManagerClient = new ChannelManagerSoapClient(httpBinding, endpointAddress);

                GetMultipleRatesRequestStateRequest getMultipleRatesRequestStateRequest = new GetMultipleRatesRequestStateRequest();

                HotelCredentials hotelCredentials = new HotelCredentials();

                hotelCredentials.HotelId = hotelID;
                hotelCredentials.UserName = username;
                hotelCredentials.Password = password;

                getMultipleRatesRequestStateRequest.Credentials = hotelCredentials;
                // The only field set besides the credentials, so the service's answer depends on
                // this id and the hotel credentials alone.
                getMultipleRatesRequestStateRequest.RequestId = requestID;

                GetMultipleRatesRequestStateResponse getMultipleRatesRequestStateResponse = channelManagerClient.GetMultipleRatesRequestState(getMultipleRatesRequestStateRequest);

                List<Object> raspunsList = new List<Object>();
                raspunsList.Add(getMultipleRatesRequestStateRequest);
                raspunsList.Add(getMultipleRatesRequestStateResponse);

                return raspunsList;

            }

            catch (System.Exception ex)
            {
                return "Err DLL - metoda getMultipleRatesRequestStateYield - " + ex.Message.ToString();
            }
        }
    }
}
