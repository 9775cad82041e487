"""Stand-in for the program's three web hosts: the audio site (catalogue,
assigned titles, audio files, pictures), its XML-RPC services and the
publisher's update location.

python3 site.py PORT listens on 127.0.0.1:PORT (0: any free port) and prints
the port. The program reaches it as its HTTP proxy, so every host is answered
here and requests are told apart by the URL's path alone.
"""
import hashlib
import hmac
import json
import mimetypes
import os
import re
import sys
import uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit
from xmlrpc.client import Fault, dumps, loads

HERE = os.path.dirname(os.path.abspath(__file__))
WWW = os.path.join(HERE, 'www')
CATALOGUE = os.path.join(WWW, 'sites', 'audiosite.example', 'FreeLINKUSA.xml')
ASSIGNED = '/assignedtitles.xml/'

with open(os.path.join(HERE, 'accounts.json')) as f:
    config = json.load(f)
accounts = config['accounts']
sessions = set()


def check(hash, timestamp, domain, nonce, sessid, method):
    if sessid not in sessions:
        raise Fault(1, 'Invalid session id.')
    message = ';'.join([timestamp, domain, nonce, method]).encode()
    key = config['services_key'].encode()
    if hash.lower() != hmac.new(key, message, hashlib.sha256).hexdigest():
        raise Fault(1, 'Invalid API key.')


def connect():
    sessid = uuid.uuid4().hex
    sessions.add(sessid)
    return {'sessid': sessid, 'user': {'uid': 0, 'name': '', 'mail': ''}}


def login(hash, timestamp, domain, nonce, sessid, username, password):
    check(hash, timestamp, domain, nonce, sessid, 'user.login')
    for account in accounts:
        if account['name'] == username and account['password'] == password:
            user = {key: account[key] for key in ('uid', 'name', 'mail')}
            return {'sessid': sessid, 'user': user}
    raise Fault(1, 'Wrong username or password.')


def save(hash, domain, timestamp, nonce, sessid, account):
    check(hash, timestamp, domain, nonce, sessid, 'user.save')
    name, mail = account['username'], account['email']
    errors = []
    if any(a['name'] == name for a in accounts):
        errors.append('The name %s is already taken.' % name)
    if any(a['mail'] == mail for a in accounts):
        errors.append('The e-mail address %s is already registered.' % mail)
    if errors:
        raise Fault(1, ' '.join(errors))
    uid = max(a['uid'] for a in accounts) + 1
    accounts.append({'uid': uid, 'name': name, 'password': account['password'],
                     'mail': mail, 'titles': []})
    return uid


METHODS = {'system.connect': connect, 'user.login': login, 'user.save': save}


def assigned_titles(name):
    titles = [t for a in accounts if a['name'] == name for t in a['titles']]
    root = ET.parse(CATALOGUE).getroot()
    for node in root.findall('node'):
        if node.findtext('Title') not in titles:
            root.remove(node)
    return ET.tostring(root, encoding='utf-8', xml_declaration=True)


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def url_path(self):
        url = urlsplit(self.path)
        path = url.path if url.scheme else self.path.split('?')[0]
        return re.sub('/+', '/', unquote(path))

    def answer(self, data, content_type, body=True):
        self.send_response(200)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        if body:
            self.wfile.write(data)

    def do_GET(self, body=True):
        path = self.url_path()
        if path.startswith(ASSIGNED):
            data = assigned_titles(path[len(ASSIGNED):])
            return self.answer(data, 'text/xml', body)
        file = os.path.join(WWW, path.strip('/') or 'index.html')
        if not os.path.isfile(file):
            return self.send_error(404)
        content_type = mimetypes.guess_type(file)[0]
        with open(file, 'rb') as f:
            self.answer(f.read(), content_type or 'application/octet-stream',
                        body)

    def do_HEAD(self):
        self.do_GET(body=False)

    def do_POST(self):
        if self.url_path() != '/services/xmlrpc':
            return self.send_error(404)
        length = int(self.headers['Content-Length'])
        params, method = loads(self.rfile.read(length))
        try:
            data = dumps((METHODS[method](*params),), methodresponse=True)
        except Fault as fault:
            data = dumps(fault)
        self.answer(data.encode(), 'text/xml')

    def log_request(self, code='-', size='-'):
        pass


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    print(server.server_port, flush=True)
    server.serve_forever()
