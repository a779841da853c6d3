/*
 * Runs the library's channel-manager calls end to end against the service at YIELDPLANET_URL and
 * checks both what comes back and what the server keeps. Each library call gives either a
 * List<object> holding the request and the response, which getSoapRequest and getSoapResponse pull
 * out, or a string starting "Err DLL - metoda <method> - ". Response<T> turns the list into a
 * typed response, and OrderCodes reduces an orders reply to sorted codes. ServerState reads the
 * server's /state JSON so writes can be checked there. Confirm and set-rate tests change that
 * server state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DormeMex;
using DormeMex.YieldPlanet;
using Newtonsoft.Json.Linq;
using Xunit;

// Channel-manager jobs against the stand-in service that test.sh starts (stubs/YieldPlanet,
// reached through YIELDPLANET_URL). Its seed hotel is 101 with user hotel101 / secret101.
public class ChannelManagerTests
{
    private const string User = "hotel101", Password = "secret101";
    private const int Hotel = 101;
    private readonly GarnovanLibrary library = new GarnovanLibrary();

    /// <summary>
    /// If the call failed, result is an error string, not a list, so IsType fails there and shows
    /// the string's type rather than throwing an InvalidCastException on the cast below.
    /// </summary>
    private T Response<T>(object result)
    {
        Assert.IsType<List<object>>(result);
        T response = (T)library.getSoapResponse((List<object>)result);
        return response;
    }

    private static JObject ServerState()
    {
        // A rooted "/state" replaces the whole path of YIELDPLANET_URL, so only its scheme, host
        // and port matter here.
        Uri service = new Uri(Environment.GetEnvironmentVariable("YIELDPLANET_URL"));
        using (HttpClient client = new HttpClient())
            return JObject.Parse(client.GetStringAsync(new Uri(service, "/state")).Result);
    }

    private string[] OrderCodes(object result)
    {
        GetOrdersResponse response = Response<GetOrdersResponse>(result);
        Assert.True(response.Status.Success, response.Status.ErrorMsg);
        // A reply with null Orders counts as no orders, which lets Assert.Empty work. Sorting
        // makes the comparisons independent of the server's order.
        return (response.Orders ?? new Order[0]).Select(o => o.Code).OrderBy(c => c).ToArray();
    }

    [Fact]
    public void RoomsComeBackFromTheSeed()
    {
        object result = library.getRoomsYield(User, Password, Hotel);
        Assert.IsType<GetRoomsRequest>(library.getSoapRequest((List<object>)result));
        // getJSONFromSOAP gives a JSON array whose element 1 holds the response fields, so Status
        // and Rooms are read from pair[1].
        JArray pair = JArray.Parse(library.getJSONFromSOAP(result));
        Assert.True((bool)pair[1]["Status"]["Success"]);
        Assert.Equal(new[] { "Double Room", "Single Room" }, pair[1]["Rooms"].Select(r => (string)r["Name"]));
        Assert.Equal(5, (int)pair[1]["Rooms"][0]["DefaultAllotment"]);
    }

    [Fact]
    public void RatePlansComeBackFromTheSeed()
    {
        GetRatePlansResponse response = Response<GetRatePlansResponse>(library.getRatePlansYield(User, Password, Hotel));
        Assert.Equal(new[] { "11 Standard", "12 Non-refundable" }, response.RatePlans.Select(p => p.Id + " " + p.Name));
    }

    [Fact]
    public void PropertiesComeBackFromTheSeed()
    {
        GetPropertiesResponse response = Response<GetPropertiesResponse>(library.getPropertiesYield(User, Password, Hotel));
        Assert.Equal("Hotel Central", Assert.Single(response.Properties).Name);
    }

    [Fact]
    public void PartnersComeBackFromTheSeed()
    {
        GetPartnersResponse response = Response<GetPartnersResponse>(library.getPartnersYield(User, Password, Hotel));
        Assert.Equal(new[] { 3, 4 }, response.Partners.Select(p => p.Id));
    }

    [Fact]
    public void OrdersHonourTheirFilters()
    {
        // The flag and seven string filters are all empty here, one of them null, so null is
        // accepted like "" and all three seed orders come back.
        object all = library.getOrdersYield(User, Password, Hotel, false, "", null, "", "", "", "", "");
        Assert.Equal(new[] { "A-100", "A-101", "A-102" }, OrderCodes(all));
        Order order = Response<GetOrdersResponse>(all).Orders.First(o => o.Code == "A-102");
        Assert.Equal(OrderStatus.Cancelled, order.Status);
        Assert.Equal(new DateTime(2026, 12, 24), order.ArrivalDate);

        // The first pair of filters accepts both "20.12.2026" and "31-12-2026". With these values
        // A-101 drops out, and A-102, due 24 Dec 2026, stays in.
        Assert.Equal(new[] { "A-100", "A-102" }, OrderCodes(library.getOrdersYield(User, Password, Hotel, false, "20.12.2026", "31-12-2026", "", "", "", "", "")));
        // The compact yyyyMMdd form is accepted too; "2026/12/20" at the end of the error test is
        // not.
        Assert.Equal(new[] { "A-101" }, OrderCodes(library.getOrdersYield(User, Password, Hotel, false, "", "", "20261203", "", "", "", "")));
        Assert.Equal(new[] { "A-102" }, OrderCodes(library.getOrdersYield(User, Password, Hotel, false, "", "", "", "", "", "20261130", "")));
        Assert.Equal(new[] { "A-101" }, OrderCodes(library.getOrdersYield(User, Password, Hotel, false, "", "", "", "", "", "", "A-101")));
    }

    [Fact]
    public void ConfirmedOrderNoLongerComesBackAsNotConfirmed()
    {
        // With the flag true, A-100 is still listed and the cancelled A-102 is not.
        Assert.Contains("A-100", OrderCodes(library.getOrdersYield(User, Password, Hotel, true, "", "", "", "", "", "", "A-100")));
        Assert.DoesNotContain("A-102", OrderCodes(library.getOrdersYield(User, Password, Hotel, true, "", "", "", "", "", "", "")));

        // The list comes from the library so its type matches confirmOrdersYield; passing a rates
        // list instead gives an error string.
        object list = library.getOrdersToConfirmNewList();
        library.addOrderToConfirmToList(list, library.getOrdersToConfirmNewObject("A-100", 3));
        ConfirmOrdersResponse confirmed = Response<ConfirmOrdersResponse>(library.confirmOrdersYield(User, Password, Hotel, list));
        Assert.True(confirmed.Status.Success, confirmed.Status.ErrorMsg);
        Assert.Empty(OrderCodes(library.getOrdersYield(User, Password, Hotel, true, "", "", "", "", "", "", "A-100")));

        // The same list is reused, so this call sends A-100/3 again plus A-100/4. The server fails
        // the whole request and names the pair it doesn't know as code/number.
        library.addOrderToConfirmToList(list, library.getOrdersToConfirmNewObject("A-100", 4));
        ConfirmOrdersResponse unknown = Response<ConfirmOrdersResponse>(library.confirmOrdersYield(User, Password, Hotel, list));
        Assert.False(unknown.Status.Success);
        Assert.Contains("A-100/4", unknown.Status.ErrorMsg);
    }

    [Fact]
    public void SetRateIsKeptByTheServer()
    {
        // Rate plan 11, value 7, 1 to 3 Feb 2027, argument 2, flag false. The server stores one
        // key per day, "101/2/11/<date>", built from hotel, the argument 2 and the plan. The end
        // day is included and the 4th is not written.
        SetRateResponse response = Response<SetRateResponse>(library.setRateYield(User, Password, Hotel, 11, 7, "01.02.2027", "03.02.2027", 2, false));
        Assert.True(response.Status.Success, response.Status.ErrorMsg);
        JObject allotments = (JObject)ServerState()["allotments"];
        Assert.Equal(new[] { 7, 7, 7 }, new[] { "01", "02", "03" }.Select(d => (int)allotments["101/2/11/2027-02-" + d]));
        Assert.Null(allotments["101/2/11/2027-02-04"]);

        // With the flag true, the value 9 is also written under plan 12 for the same day (key
        // 101/1/12/...).
        Response<SetRateResponse>(library.setRateYield(User, Password, Hotel, 11, 9, "20270301", "20270301", 1, true));
        allotments = (JObject)ServerState()["allotments"];
        Assert.Equal(9, (int)allotments["101/1/11/2027-03-01"]);
        Assert.Equal(9, (int)allotments["101/1/12/2027-03-01"]);

        // Plan 12 with argument 2 is refused in Status, not as error text.
        Assert.False(Response<SetRateResponse>(library.setRateYield(User, Password, Hotel, 12, 1, "01.02.2027", "01.02.2027", 2, false)).Status.Success);
    }

    [Fact]
    public void MultipleRatesGiveBackPerUnitStates()
    {
        object list = library.getMultipleRatesNewList();
        library.addRateToList(list, library.getRateUnitNewObject("10.04.2027", "11.04.2027", Hotel, 11, 1, 6, 1));
        // This unit differs from the first only in 99 where that one has 1, and that makes its
        // state come back NotFound while unit 1 completes.
        library.addRateToList(list, library.getRateUnitNewObject("10.04.2027", "11.04.2027", Hotel, 11, 99, 6, 2));
        SetMultipleRatesResponse sent = Response<SetMultipleRatesResponse>(library.setMultipleRatesYield(User, Password, Hotel, list));
        Assert.True(sent.Status.Success, sent.Status.ErrorMsg);

        GetMultipleRatesRequestStateResponse state = Response<GetMultipleRatesRequestStateResponse>(
            library.getMultipleRatesRequestStateYield(User, Password, Hotel, sent.RequestId));
        Assert.Equal(new[] { "1 Completed", "2 NotFound" }, state.SetRateUnitStates.Select(s => s.UnitId + " " + s.RateUnitState));
        // The end date 11 April is included, and only the valid unit's value 6 is stored.
        Assert.Equal(6, (int)ServerState()["allotments"]["101/1/11/2027-04-11"]);

        // An unknown RequestId fails in Status, not as error text.
        Assert.False(Response<GetMultipleRatesRequestStateResponse>(library.getMultipleRatesRequestStateYield(User, Password, Hotel, 999999)).Status.Success);
    }

    [Fact]
    public void ErrorsComeBackAsStatusOrText()
    {
        // A wrong password and an unknown hotel (555) both come back as a normal response with
        // Success false; a wrong password gives ErrorId 1.
        ResponseStatus wrong = Response<GetRoomsResponse>(library.getRoomsYield(User, "wrong", Hotel)).Status;
        Assert.False(wrong.Success);
        Assert.Equal(1, wrong.ErrorId);
        Assert.False(Response<GetPartnersResponse>(library.getPartnersYield(User, Password, 555)).Status.Success);

        // A bad date form, and lists of the wrong kind swapped between calls, give the error
        // string instead of a list.
        Assert.StartsWith("Err DLL - metoda getOrdersYield - ", (string)library.getOrdersYield(User, Password, Hotel, false, "2026/12/20", "", "", "", "", "", ""));
        Assert.StartsWith("Err DLL - metoda confirmOrdersYield - ", (string)library.confirmOrdersYield(User, Password, Hotel, library.getMultipleRatesNewList()));
        Assert.StartsWith("Err DLL - metoda setMultipleRatesYield - ", (string)library.setMultipleRatesYield(User, Password, Hotel, library.getOrdersToConfirmNewList()));

        // The library reads YIELDPLANET_URL on each call, so the finally block must restore it for
        // later tests.
        string service = Environment.GetEnvironmentVariable("YIELDPLANET_URL");
        try
        {
            // Nothing listens on localhost port 1, so the call fails and the failure comes back as
            // the method's error text.
            Environment.SetEnvironmentVariable("YIELDPLANET_URL", "https://localhost:1/XmlServices/ChannelManager/v3.6.asmx");
            Assert.StartsWith("Err DLL - metoda getRoomsYield - ", (string)library.getRoomsYield(User, Password, Hotel));
        }
        finally
        {
            Environment.SetEnvironmentVariable("YIELDPLANET_URL", service);
        }
    }
}
