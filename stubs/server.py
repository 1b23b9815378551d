#!/usr/bin/env python3
"""Stand-in for the online contacts service that Form1 reads (the contact by email, the contact by
its link, and its sends, opens, clicks and forwards) and for the list service that its Update_Click
posts a contact's update to, both served over one data file.

    python3 stubs/server.py PORT [DATA_FILE]     (DATA_FILE defaults to stubs/data.json)

Serves HTTPS on 127.0.0.1:PORT with stubs/cert.pem, a certificate for localhost that openssl makes
here when none exists yet (trust it under Mono with: cert-sync --user stubs/cert.pem).
"""
import base64
import json
import os
import re
import ssl
import subprocess
import sys
import threading
import xml.etree.ElementTree as ElementTree
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
CERT = os.path.join(HERE, "cert.pem")
KEY = os.path.join(HERE, "key.pem")
EVENT_KINDS = ("sends", "opens", "clicks", "forwards")
LOCK = threading.Lock()


def make_cert():
    if not os.path.exists(CERT):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        # A subject of its own, as Mono's user store files certificates by
                        # subject and would drop an earlier one's replacement.
                        "-subj", "/CN=localhost/O=stand-in " + os.urandom(4).hex(),
                        "-addext", "subjectAltName=DNS:localhost", "-addext", "basicConstraints=critical,CA:TRUE",
                        "-keyout", KEY, "-out", CERT], check=True, capture_output=True)


def element(name, value):
    return "<%s>%s</%s>" % (name, escape(str(value)), name)


def contact_entry(base, contact):
    return ("<entry>" + element("id", "%s/%s" % (base, contact["id"]))
            + element("EmailAddress", contact["email"]) + element("Status", contact["status"])
            + element("Confirmed", contact["confirmed"]) + element("OptInTime", contact["opt_in_time"])
            + "</entry>")


def event_entry(event):
    link = element("LinkUrl", event["url"]) if "url" in event else ""
    return "<entry>" + element("Name", event["name"]) + element("EventTime", event["time"]) + link + "</entry>"


def feed(entries):
    return "<feed>" + "".join(entries) + "</feed>"


def update(data, form):
    """Applies a list service update to data; returns the reason it is refused, or None."""
    if form.get("type") != ["record"] or form.get("activity") != ["update"]:
        return "unsupported activity"
    dataset = ElementTree.fromstring(form["input"][0])
    values = {(item.get("type"), item.get("id")): item.text or "" for item in dataset.iter("DATA")}
    account = data["account"]
    if dataset.findtext("SITE_ID") != account["user"]:
        return "wrong site"
    if dataset.findtext("MLID") != account["mlid"]:
        return "wrong list"
    if values.get(("extra", "password")) != account["password"]:
        return "wrong password"
    email = values.get(("email", None), "").lower()
    contact = next((c for c in data["contacts"] if c["email"].lower() == email), None)
    if contact is None:
        return "unknown email"
    for (kind, key), value in values.items():
        if kind == "demographic":
            contact["demographics"][key] = value
    if ("extra", "state") in values:
        contact["status"] = values[("extra", "state")]
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def load(self):
        with open(self.server.data_file, encoding="utf-8") as f:
            return json.load(f)

    def answer(self, code, body="", headers=()):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(data)

    def authorized(self, account):
        # Basic authentication with user "<API key>%<user name>" and the account's password.
        pair = "%s%%%s:%s" % (account["api_key"], account["user"], account["password"])
        return self.headers.get("Authorization") == "Basic " + base64.b64encode(pair.encode()).decode()

    def do_GET(self):
        with LOCK:
            data = self.load()
        account = data["account"]
        if not self.authorized(account):
            return self.answer(401, headers=[("WWW-Authenticate", 'Basic realm="contacts"')])
        path, _, query = self.path.partition("?")
        contacts_path = "/ws/customers/%s/contacts" % account["user"]
        base = "http://%s%s" % (self.headers["Host"], contacts_path)
        if path == contacts_path:
            email = parse_qs(query).get("email", [""])[0].lower()
            return self.answer(200, feed(contact_entry(base, c) for c in data["contacts"]
                                         if c["email"].lower() == email))
        match = re.fullmatch(re.escape(contacts_path) + r"/([^/]+)(?:/events/([^/]+))?", path)
        contact = match and next((c for c in data["contacts"] if str(c["id"]) == match.group(1)), None)
        if contact and not match.group(2):
            return self.answer(200, contact_entry(base, contact))
        if contact and match.group(2) in EVENT_KINDS:
            return self.answer(200, feed(event_entry(e) for e in contact["events"][match.group(2)]))
        self.answer(404)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if self.path != "/API/mailing_list.html":
            return self.answer(404)
        with LOCK:
            data = self.load()
            error = update(data, parse_qs(body))
            if error is None:
                with open(self.server.data_file, "w", encoding="utf-8") as f:
                    json.dump(data, f, indent=2)
        result = element("TYPE", "success") if error is None else element("TYPE", "error") + element("DATA", error)
        self.answer(200, "<DATASET>" + result + "</DATASET>")


def main():
    port = int(sys.argv[1])
    make_cert()
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.data_file = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, "data.json")
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(CERT, KEY)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
