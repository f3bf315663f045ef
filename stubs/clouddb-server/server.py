# Stand-in for the cloud measurement database service that RalroNo.CloudDBStorage talks to
# (the real service is not served here): HTTP + JSON on 127.0.0.1, data kept in a folder.
#
#   python3 server.py --port N --data DIR
#
# Accounts: the first login with an e-mail that has no account registers it (with that password
# and an empty store of its own); a later login with another password is refused with a message.
# Each account owns one store; sharing it lets other accounts open it and see its clients and
# measurements.
#
# Files in DIR: users.json (accounts), counters.json (ClientID and UniqueMeasureID, counted over
# all stores), store-<token>.json (one per store: owner, shares, clients, measurements and the
# next MeasureID of that store), images/ (image files, served back as /images/<file>).
#
# Every reply is JSON with IsOK and Message (PascalCase, as the C# classes name them). Routes:
#   POST   /login                              {Login, Password, Token} -> {Session, Token}
#                                              Token picks the store to open; empty = own store
#   POST   /recover                            {Login, Password} -> List of {Name, Token, IsDefault}
#   the rest need the X-Session header from /login; owner=1 keeps to the opened store, owner=0
#   adds the stores shared with the account:
#   GET    /clients?owner=                     List of clients
#   POST   /clients                            client -> List [stored client with Guid, ClientID]
#   PUT    /clients/<guid>                     client
#   DELETE /clients/<guid>                     also deletes its measurements and images
#   GET    /clients/<guid>/measures?owner=     List of measurements
#   POST   /clients/<guid>/measures            {Measure, Image, PantoImage, ZTiltImage,
#                                              MeasureImage} (images base64 or null)
#                                              -> {MeasureID, UniqueMeasureID}
#   PUT    /clients/<guid>/measures/<id>       same body; a null image keeps the stored one
#   DELETE /clients/<guid>/measures/<id>
#   GET    /measures?owner=&from=&to=          List of measurements (days yyyy-mm-dd, included)
#   GET    /shares                             List of e-mails the own store is shared with
#   POST   /shares {Email}; DELETE /shares/<email>
#   GET    /images/<file>                      the image bytes

import argparse
import base64
import glob
import hashlib
import json
import os
import re
import secrets
import uuid
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, unquote, urlparse

DATA = '.'
SESSIONS = {}  # session key -> (account key, store token)
IMAGE_FIELDS = {'Image': 'ImagenUrl', 'PantoImage': 'ImagenPANTOUrl', 'ZTiltImage': 'ImagenZTILTUrl',
                'MeasureImage': 'MeasureImage'}
URL_FIELDS = ('ImagenUrl', 'ImagenPANTOUrl', 'ImagenZTILTUrl')


class Refused(Exception):
    """A request the service answers with IsOK false and this message."""


def load(name, default):
    path = os.path.join(DATA, name)
    if not os.path.exists(path):
        return default
    with open(path, encoding='utf-8') as f:
        return json.load(f)


def save(name, value):
    path = os.path.join(DATA, name)
    with open(path + '.tmp', 'w', encoding='utf-8') as f:
        json.dump(value, f, indent=1)
    os.replace(path + '.tmp', path)


def load_store(token):
    return load('store-%s.json' % token, None)


def save_store(token, store):
    save('store-%s.json' % token, store)


def next_id(name):
    counters = load('counters.json', {})
    counters[name] = counters.get(name, 0) + 1
    save('counters.json', counters)
    return counters[name]


def digest(password):
    return hashlib.sha256(password.encode('utf-8')).hexdigest()


def check_user(body, register):
    login = (body.get('Login') or '').strip()
    password = body.get('Password') or ''
    if not login or not password:
        raise Refused('Enter the e-mail and password of your account.')
    users = load('users.json', {})
    key = login.lower()
    user = users.get(key)
    if user is None:
        if not register:
            raise Refused('There is no account for %s.' % login)
        user = users[key] = {'Login': login, 'Password': digest(password), 'Token': secrets.token_hex(16)}
        save_store(user['Token'], {'Name': login, 'Owner': key, 'Shares': [], 'NextMeasureID': 1,
                                   'Clients': [], 'Measures': []})
        save('users.json', users)
    elif user['Password'] != digest(password):
        raise Refused('Wrong password for %s.' % login)
    return key, user


def shared_with(key):
    """Tokens of the stores other accounts share with this one."""
    tokens = []
    for path in sorted(glob.glob(os.path.join(DATA, 'store-*.json'))):
        token = os.path.basename(path)[6:-5]
        if key in load_store(token)['Shares']:
            tokens.append(token)
    return tokens


def login(body):
    key, user = check_user(body, True)
    token = body.get('Token') or user['Token']
    if token != user['Token'] and token not in shared_with(key):
        raise Refused('This database connection is no longer available.')
    session = secrets.token_hex(16)
    SESSIONS[session] = (key, token)
    return {'Session': session, 'Token': token}


def recover(body):
    key, user = check_user(body, False)
    connections = [{'Name': user['Login'], 'Token': user['Token'], 'IsDefault': True}]
    for token in shared_with(key):
        connections.append({'Name': load_store(token)['Name'], 'Token': token, 'IsDefault': False})
    return {'List': connections}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.route('GET')

    def do_POST(self):
        self.route('POST')

    def do_PUT(self):
        self.route('PUT')

    def do_DELETE(self):
        self.route('DELETE')

    def log_message(self, format, *args):
        pass

    def route(self, method):
        url = urlparse(self.path)
        parts = [unquote(p) for p in url.path.strip('/').split('/')]
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if method == 'GET' and len(parts) == 2 and parts[0] == 'images':
            return self.send_image(os.path.basename(parts[1]))
        length = int(self.headers.get('Content-Length') or 0)
        body = json.loads(self.rfile.read(length) or b'null')
        self.base = 'http://%s/images/' % self.headers.get('Host')
        try:
            if parts == ['login'] and method == 'POST':
                reply = login(body)
            elif parts == ['recover'] and method == 'POST':
                reply = recover(body)
            else:
                session = SESSIONS.get(self.headers.get('X-Session'))
                if session is None:
                    raise Refused('Not logged in to the database.')
                self.user, self.token = session
                self.owner = query.get('owner') == '1'
                reply = self.dispatch(method, parts, query, body)
                if reply is None:
                    return self.send_error(404)
            reply.update(IsOK=True, Message=None)
        except Refused as e:
            reply = {'IsOK': False, 'Message': str(e)}
        self.send_json(reply)

    def dispatch(self, method, parts, query, body):
        if parts[0] == 'shares':
            return self.shares(method, parts, body)
        if parts == ['measures'] and method == 'GET':
            day_from, day_to = query.get('from', ''), query.get('to', '9999')
            return {'List': [self.show(s, m) for _, s in self.stores(self.owner) for m in s['Measures']
                             if day_from <= m.get('MeasureDate', '')[:10] <= day_to]}
        if parts == ['clients'] and method == 'GET':
            return {'List': [c for _, s in self.stores(self.owner) for c in s['Clients']]}
        if parts == ['clients'] and method == 'POST':
            store = load_store(self.token)
            body.update(Guid=str(uuid.uuid4()), ClientID=next_id('ClientID'))
            store['Clients'].append(body)
            save_store(self.token, store)
            return {'List': [body]}
        if parts[0] != 'clients' or len(parts) < 2 or len(parts) > 2 and parts[2] != 'measures':
            return None
        # Lists keep to the stores owner selects; changes reach every store the account may open.
        token, store, client = self.find_client(parts[1], method == 'GET' and self.owner)
        measures = [m for m in store['Measures'] if m['ClientGUID'] == client['Guid']]
        reply = {}
        if len(parts) == 2 and method == 'PUT':
            body.update(Guid=client['Guid'], ClientID=client['ClientID'])
            client.clear()
            client.update(body)
        elif len(parts) == 2 and method == 'DELETE':
            store['Clients'].remove(client)
            for m in measures:
                self.delete_measure(store, m)
        elif len(parts) == 3 and method == 'GET':
            return {'List': [self.show(store, m) for m in measures]}
        elif len(parts) == 3 and method == 'POST':
            measure = dict(body['Measure'], MeasureID=store['NextMeasureID'], ClientID=client['ClientID'],
                           ClientGUID=client['Guid'], UniqueMeasureID=next_id('UniqueMeasureID'), Files={})
            store['NextMeasureID'] += 1
            store['Measures'].append(measure)
            self.save_images(measure, body)
            reply = {'MeasureID': measure['MeasureID'], 'UniqueMeasureID': measure['UniqueMeasureID']}
        elif len(parts) == 4 and method in ('PUT', 'DELETE'):
            found = [m for m in measures if str(m['MeasureID']) == parts[3]]
            if not found:
                raise Refused('Measurement %s of this client is not in the database.' % parts[3])
            measure = found[0]
            if method == 'DELETE':
                self.delete_measure(store, measure)
            else:
                keep = {k: measure[k] for k in ('MeasureID', 'ClientID', 'ClientGUID', 'UniqueMeasureID', 'Files')}
                measure.clear()
                measure.update(body['Measure'], **keep)
                self.save_images(measure, body)
                reply = {'MeasureID': measure['MeasureID'], 'UniqueMeasureID': measure['UniqueMeasureID']}
        else:
            return None
        save_store(token, store)
        return reply

    def shares(self, method, parts, body):
        """The own store's shares, whichever store the session opened."""
        token = load('users.json', {})[self.user]['Token']
        store = load_store(token)
        if method == 'GET' and len(parts) == 1:
            return {'List': store['Shares']}
        if method == 'POST' and len(parts) == 1:
            email = (body.get('Email') or '').strip()
            if email.lower() not in load('users.json', {}):
                raise Refused('There is no account for %s.' % email)
            if email.lower() == self.user:
                raise Refused('The database is already yours.')
            if email.lower() not in store['Shares']:
                store['Shares'].append(email.lower())
        elif method == 'DELETE' and len(parts) == 2:
            if parts[1].lower() not in store['Shares']:
                raise Refused('The database is not shared with %s.' % parts[1])
            store['Shares'].remove(parts[1].lower())
        else:
            return None
        save_store(token, store)
        return {}

    def stores(self, owner):
        """(token, store) of the opened store, and with owner False also of the shared ones."""
        own = load('users.json', {})[self.user]['Token']
        tokens = [self.token] if owner else [own] + shared_with(self.user)
        return [(t, load_store(t)) for t in tokens]

    def find_client(self, guid, owner):
        for token, store in self.stores(owner):
            for client in store['Clients']:
                if client['Guid'] == guid:
                    return token, store, client
        raise Refused('The client is not in the database.')

    def show(self, store, measure):
        """The measurement as CloudDBStorage reads it: image URLs, client and store names."""
        shown = {k: v for k, v in measure.items() if k != 'Files'}
        for field in URL_FIELDS:
            name = measure['Files'].get(field)
            shown[field] = self.base + name if name else None
        client = next(c for c in store['Clients'] if c['Guid'] == measure['ClientGUID'])
        shown['ClientName'] = '%s %s' % (client.get('LastName'), client.get('FirstName'))
        shown['StoreName'] = store['Name']
        return shown

    def save_images(self, measure, body):
        os.makedirs(os.path.join(DATA, 'images'), exist_ok=True)
        for key, field in IMAGE_FIELDS.items():
            if body.get(key):
                self.delete_file(measure['Files'].get(field))
                name = '%s.jpg' % uuid.uuid4().hex
                with open(os.path.join(DATA, 'images', name), 'wb') as f:
                    f.write(base64.b64decode(body[key]))
                measure['Files'][field] = name

    def delete_measure(self, store, measure):
        store['Measures'].remove(measure)
        for name in measure['Files'].values():
            self.delete_file(name)

    def delete_file(self, name):
        if name and os.path.exists(os.path.join(DATA, 'images', name)):
            os.remove(os.path.join(DATA, 'images', name))

    def send_image(self, name):
        path = os.path.join(DATA, 'images', name)
        if not re.fullmatch(r'[0-9a-f]+\.jpg', name) or not os.path.exists(path):
            return self.send_error(404)
        with open(path, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'image/jpeg')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def send_json(self, reply):
        data = json.dumps(reply).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    global DATA
    parser = argparse.ArgumentParser(description='Stand-in cloud measurement database.')
    parser.add_argument('--port', type=int, required=True)
    parser.add_argument('--data', required=True)
    args = parser.parse_args()
    DATA = args.data
    os.makedirs(DATA, exist_ok=True)
    HTTPServer(('127.0.0.1', args.port), Handler).serve_forever()


if __name__ == '__main__':
    main()
