#!/usr/bin/env python3
"""Stand-in for the software maker's update server, on 127.0.0.1.

A GET of /EasyPassword/version (setting UpdateServerUrl, read by UpdateChecking.VersionChecker)
answers the newest version as plain text: the content of version.txt beside this file, read
anew on every request, so editing it makes a newer (or equal) version appear at once.

Usage: python3 update_server.py [port]   (default 8703)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

VERSION_FILE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "version.txt")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path != "/EasyPassword/version":
            self.send_error(404)
            return
        with open(VERSION_FILE, encoding="utf-8") as f:
            data = f.read().strip().encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8703), Handler)
    print("update server stand-in on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
