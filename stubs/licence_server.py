#!/usr/bin/env python3
"""Stand-in for the licence server, which can't be had here: it listens on the address that
src/App.config names, reads each activation request and always refuses the key it received."""
import json
import os
import urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

config = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src', 'App.config')
url = urllib.parse.urlparse(ET.parse(config).find("appSettings/add[@key='LicenceServerURL']").get('value'))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        request = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        # a MessageStatus whose Data never holds "OK", which buyFrm takes for acceptance
        body = json.dumps({'Data': 'The activation key you entered is not valid.'}).encode()
        self.log_message('refused %s', request.decode('utf-8', 'replace'))
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer((url.hostname, url.port), Handler).serve_forever()
