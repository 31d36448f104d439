#!/usr/bin/env python3
"""Stand-in for an Appium server (a host program that drives a phone), for trying and testing the
phone steps on a machine with no phone.

It answers what the start-app editor's two links make of the server: a new session
(POST /session) and, in that session, the current package and the current activity of the
foreground app (GET /session/ID/appium/device/current_package and .../current_activity).
It answers them from its own settings, the command-line options below; the /wd/hub prefix of
older servers is accepted too.

    python3 stubs/appium/appium_server.py [--port 4723] [--package PKG] [--activity ACT]
"""
import argparse
import json
import re
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

settings = argparse.ArgumentParser(description=__doc__.splitlines()[0])
settings.add_argument("--host", default="127.0.0.1")
settings.add_argument("--port", type=int, default=4723)
settings.add_argument("--package", default="com.android.settings")
settings.add_argument("--activity", default=".Settings")
args = settings.parse_args()

sessions = {}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, value):
        body = json.dumps({"value": value}).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def path_parts(self):
        return re.sub(r"^/wd/hub", "", self.path.split("?")[0]).rstrip("/")

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        request = json.loads(self.rfile.read(length) or b"{}")
        if self.path_parts() != "/session":
            return self.answer(404, {"error": "unknown command", "message": self.path})
        caps = request.get("capabilities", {}).get("alwaysMatch", {})
        session = str(uuid.uuid4())
        sessions[session] = caps
        self.answer(200, {"sessionId": session, "capabilities": caps})

    def do_GET(self):
        m = re.fullmatch(r"/session/([^/]+)/appium/device/(current_package|current_activity)", self.path_parts())
        if not m:
            return self.answer(404, {"error": "unknown command", "message": self.path})
        if m.group(1) not in sessions:
            return self.answer(404, {"error": "invalid session id", "message": m.group(1)})
        self.answer(200, args.package if m.group(2) == "current_package" else args.activity)


ThreadingHTTPServer((args.host, args.port), Handler).serve_forever()
