#!/usr/bin/env python3
"""Stand-in for the hotel channel-manager SOAP service (ChannelManagerSoap, namespace XmlServices),
which can't be reached from here. Serves SOAP 1.1 over HTTPS on 127.0.0.1 with a self-signed
certificate for localhost that it makes at start and trusts on the machine (update-ca-certificates,
then Mono's cert-sync). Its state comes from seed.json beside it and changes stay for the server's
life. GET /state gives that state as JSON, for tests.

usage: server.py [port]   (default 18443)
"""
import datetime, http.server, json, os, shutil, ssl, subprocess, sys
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
NS = 'XmlServices'
SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
XSI = 'http://www.w3.org/2001/XMLSchema-instance'

with open(os.path.join(HERE, 'seed.json')) as f:
    HOTELS = {h['id']: h for h in json.load(f)['hotels']}
ALLOTMENTS = {}      # "hotel/room/ratePlan/date" -> allotment
MULTI = {}           # request id -> {"hotel": id, "units": [(unitId, state)]}


class Fault(Exception):
    pass


def child(el, name):
    return None if el is None else el.find('{%s}%s' % (NS, name))


def text(el, name, default=None):
    c = child(el, name)
    if c is None or c.get('{%s}nil' % XSI) == 'true' or c.text is None:
        return default
    return c.text.strip()


def number(el, name, default=None):
    value = text(el, name)
    return default if value is None else int(value)


def when(el, name):
    value = text(el, name)
    return None if value is None else datetime.datetime.fromisoformat(value[:19])


def flag(el, name):
    return text(el, name, 'false') == 'true'


def element(name, value):
    if isinstance(value, bool):
        value = 'true' if value else 'false'
    return '<%s>%s</%s>' % (name, escape(str(value)), name)


def status(error=None, error_id=0):
    now = datetime.datetime.now().replace(microsecond=0).isoformat()
    return ('<Status>' + element('Success', error is None) + (element('ErrorMsg', error) if error else '')
            + element('ErrorId', error_id) + element('TimeStamp', now) + '</Status>')


def items(wrapper, item, rows, fields):
    body = ''.join('<%s>%s</%s>' % (item, ''.join(element(f, r[f]) for f in fields if f in r), item) for r in rows)
    return '<%s>%s</%s>' % (wrapper, body, wrapper)


def login(request):
    """The hotel named by the credentials, or the error Status to send back."""
    credentials = child(request, 'Credentials')
    hotel = HOTELS.get(number(credentials, 'HotelId', 0))
    if hotel is None:
        return None, status('Unknown hotel', 2)
    if text(credentials, 'UserName') != hotel['userName'] or text(credentials, 'Password') != hotel['password']:
        return None, status('Invalid user name or password', 1)
    return hotel, None


def known(hotel, room_id, rate_plan_id):
    """Whether the hotel has the room and the rate plan, and the rate plan is for that room."""
    return (any(r['Id'] == room_id for r in hotel['rooms'])
            and any(p['Id'] == rate_plan_id and room_id in p['roomIds'] for p in hotel['ratePlans']))


def store(hotel, room_id, plans, start, end, allotment):
    day = start.date()
    while day <= end.date():
        for plan in plans:
            ALLOTMENTS['%d/%d/%d/%s' % (hotel['id'], room_id, plan, day.isoformat())] = allotment
        day += datetime.timedelta(days=1)


def in_range(value, since_till):
    value = datetime.datetime.fromisoformat(value)
    since, till = since_till
    return (since is None or value >= since) and (till is None or value <= till)


def get_rooms(hotel, request):
    return items('Rooms', 'RoomData', hotel['rooms'], ['Id', 'Name', 'Active', 'MaxNumAdults', 'NumChildren', 'DefaultAllotment'])


def get_rate_plans(hotel, request):
    return items('RatePlans', 'RatePlan', hotel['ratePlans'], ['Id', 'Name'])


def get_properties(hotel, request):
    return items('Properties', 'Property', hotel['properties'], ['Id', 'Name'])


def get_partners(hotel, request):
    return items('Partners', 'Partner', hotel['partners'], ['Id', 'Name'])


def get_orders(hotel, request):
    code = text(request, 'OrderCode')
    only_not_confirmed = flag(request, 'OnlyNotConfirmed')
    arrival, changed, submitted = [(when(request, f + 'Since'), when(request, f + 'Till')) for f in ('Arrival', 'StatusChanged', 'Submitted')]
    rows = [o for o in hotel['orders']
            if (code is None or o['Code'] == code)
            and not (only_not_confirmed and o['confirmed'])
            and in_range(o['ArrivalDate'], arrival)
            and in_range(o['StatusChanged'], changed)
            and in_range(o['Submitted'], submitted)]
    fields = ['Code', 'PartnerId', 'Status', 'RoomId', 'RatePlanId', 'ArrivalDate', 'DepartureDate', 'Submitted', 'StatusChanged']
    rows = [dict(o, ArrivalDate=o['ArrivalDate'] + 'T00:00:00', DepartureDate=o['DepartureDate'] + 'T00:00:00') for o in rows]
    return items('Orders', 'Order', rows, fields)


def confirm_orders(hotel, request):
    unknown = []
    for item in child(request, 'OrdersToConfirm') or []:
        key = (text(item, 'Code'), number(item, 'PartnerId', 0))
        matches = [o for o in hotel['orders'] if (o['Code'], o['PartnerId']) == key]
        for o in matches:
            o['confirmed'] = True
        if not matches:
            unknown.append('%s/%d' % key)
    return None if not unknown else status('Unknown orders: ' + ', '.join(unknown), 3)


def set_rate(hotel, request):
    room_id, plan_id = number(request, 'RoomId', 0), number(request, 'RatePlanId', 0)
    if not known(hotel, room_id, plan_id):
        return status('Unknown room or rate plan', 4)
    plans = [plan_id]
    if flag(request, 'SetAllotmentForAllRatePlans'):
        plans = [p['Id'] for p in hotel['ratePlans'] if room_id in p['roomIds']]
    allotment = number(request, 'Allotment')
    if allotment is not None:
        store(hotel, room_id, plans, when(request, 'DateFrom'), when(request, 'DateTill'), allotment)
    return None


def set_multiple_rates(hotel, request):
    units = []
    for unit in child(request, 'Rates') or []:
        unit_hotel = HOTELS.get(number(unit, 'HotelId', 0))
        room_id, plan_id = number(unit, 'RoomId', 0), number(unit, 'RatePlanId', 0)
        if unit_hotel is None or not known(unit_hotel, room_id, plan_id):
            units.append((number(unit, 'UnitId', 0), 'NotFound'))
            continue
        allotment = number(unit, 'Allotment')
        if allotment is not None:
            store(unit_hotel, room_id, [plan_id], when(unit, 'DateFrom'), when(unit, 'DateTill'), allotment)
        units.append((number(unit, 'UnitId', 0), 'Completed'))
    request_id = len(MULTI) + 1
    MULTI[request_id] = {'hotel': hotel['id'], 'units': units}
    return element('RequestId', request_id)


def get_multiple_rates_request_state(hotel, request):
    found = MULTI.get(number(request, 'RequestId', 0))
    if found is None or found['hotel'] != hotel['id']:
        return status('Unknown request id', 5)
    states = [{'UnitId': u, 'RateUnitState': s} for u, s in found['units']]
    return items('SetRateUnitStates', 'SetRateUnitState', states, ['UnitId', 'RateUnitState'])


OPERATIONS = {
    'GetRooms': get_rooms, 'GetRatePlans': get_rate_plans, 'GetProperties': get_properties,
    'GetPartners': get_partners, 'GetOrders': get_orders, 'ConfirmOrders': confirm_orders,
    'SetRate': set_rate, 'SetMultipleRates': set_multiple_rates,
    'GetMultipleRatesRequestState': get_multiple_rates_request_state,
}


def answer(action, body):
    """The SOAP reply body for one request."""
    try:
        envelope = ET.fromstring(body)
    except ET.ParseError as e:
        raise Fault('Malformed request: %s' % e)
    soap_body = envelope.find('{%s}Body' % SOAP)
    operation = soap_body[0] if soap_body is not None and len(soap_body) else None
    if operation is None or not operation.tag.startswith('{%s}' % NS):
        raise Fault('No operation in the request')
    name = operation.tag.split('}')[1]
    if name not in OPERATIONS or action.strip('"') != '%s/%s' % (NS, name):
        raise Fault('Unknown operation or SOAPAction: %s' % name)
    request = child(operation, 'request')
    if request is None:
        raise Fault('The operation has no request')
    hotel, result = login(request)
    if hotel is not None:
        result = OPERATIONS[name](hotel, request)
        if result is None or not result.startswith('<Status>'):
            result = status() + (result or '')
    return '<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse>' % (name, NS, name, result, name, name)


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body></soap:Envelope>'
            % (SOAP, body)).encode('utf-8')


class Handler(http.server.BaseHTTPRequestHandler):
    def send(self, code, data, content_type):
        self.send_response(code)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if self.path == '/state':
            state = {'allotments': ALLOTMENTS, 'orders': {h: HOTELS[h]['orders'] for h in HOTELS}}
            self.send(200, json.dumps(state).encode(), 'application/json')
        else:
            self.send(404, b'', 'text/plain')

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        try:
            self.send(200, envelope(answer(self.headers.get('SOAPAction', ''), body)), 'text/xml; charset=utf-8')
        except Fault as e:
            fault = '<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s</faultstring></soap:Fault>' % escape(str(e))
            self.send(500, envelope(fault), 'text/xml; charset=utf-8')

    def log_message(self, *args):
        pass


def certificate():
    """Makes the self-signed localhost certificate once and trusts it for the system and Mono."""
    folder = os.path.join(HERE, '.state')
    cert, key = os.path.join(folder, 'cert.pem'), os.path.join(folder, 'key.pem')
    trusted = '/usr/local/share/ca-certificates/dormemex-yieldplanet-stub.crt'
    if not os.path.exists(cert):
        os.makedirs(folder, exist_ok=True)
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-keyout', key, '-out', cert,
                        '-days', '365', '-subj', '/CN=localhost',
                        '-addext', 'subjectAltName=DNS:localhost,IP:127.0.0.1'], check=True, capture_output=True)
    if not os.path.exists(trusted) or open(trusted).read() != open(cert).read():
        shutil.copyfile(cert, trusted)
        subprocess.run(['update-ca-certificates'], check=True, capture_output=True)
        subprocess.run(['cert-sync', '/etc/ssl/certs/ca-certificates.crt'], check=True, capture_output=True)
    return cert, key


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18443
    cert, key = certificate()
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    server = http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    print('channel-manager stand-in on https://localhost:%d/' % port, flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
