#!/usr/bin/env python3
"""Plain stand-in for the ZaltaVex mail server's administration interface.

A small HTTP server on 127.0.0.1 with one administrator account and a store folder, which is also
the mail path it reports. It answers:
  POST /api/login    user, password        -> a session token (user or user@domain)
  GET  /api/mailpath                       -> the store folder's full path
  POST /api/domains  name                  -> STORE/<name>/
  POST /api/users    domain, name          -> STORE/<domain>/<name>/
  POST /api/groups   domain, name          -> STORE/<domain>/#groups/<name>/
Forms are URL-encoded; every call but login sends the token in the X-Session header. Errors are
answered with a 4xx status and the reason as plain text.
"""
import argparse
import os
import secrets
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

SESSIONS = set()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path == "/api/mailpath" and self.signed_in():
            self.answer(200, os.path.abspath(ARGS.store))

    def do_POST(self):
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()).items()}
        if self.path == "/api/login":
            logins = (ARGS.user.lower(), ("%s@%s" % (ARGS.user, ARGS.domain)).lower())
            if form.get("user", "").lower() in logins and form.get("password") == ARGS.password:
                token = secrets.token_hex(16)
                SESSIONS.add(token)
                return self.answer(200, token)
            return self.answer(401, "Login failed: wrong user name or password")
        if not self.signed_in():
            return
        name, domain = form.get("name", ""), form.get("domain", "")
        if not name or any(c in name + domain for c in "/\\") or ".." in name + domain:
            return self.answer(400, "Invalid name '%s'" % name)
        if self.path == "/api/domains":
            folder = os.path.join(ARGS.store, name)
        elif self.path in ("/api/users", "/api/groups"):
            if not os.path.isdir(os.path.join(ARGS.store, domain)):
                return self.answer(404, "Domain '%s' does not exist" % domain)
            folder = os.path.join(ARGS.store, domain, "#groups" if self.path == "/api/groups" else "", name)
        else:
            return self.answer(404, "Unknown call %s" % self.path)
        os.makedirs(folder, exist_ok=True)
        self.answer(200, "OK")

    def signed_in(self):
        if self.headers.get("X-Session") in SESSIONS:
            return True
        self.answer(403, "Not logged in")
        return False

    def answer(self, status, text):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=32000)
    parser.add_argument("--store", default="zaltavex-store")
    parser.add_argument("--user", default="admin")
    parser.add_argument("--password", default="ZaltaVex1")
    parser.add_argument("--domain", default="zaltavex.test")
    ARGS = parser.parse_args()
    os.makedirs(ARGS.store, exist_ok=True)
    ThreadingHTTPServer(("127.0.0.1", ARGS.port), Handler).serve_forever()
