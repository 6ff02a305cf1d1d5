#!/usr/bin/env python3
"""Stand-in for an online contest score site taking the status uploads (<dynamicresults> XML POSTs).
On 127.0.0.1:PORT, appends each POST body and a line "-----" to FILE and answers 200 "OK".
Usage: python3 stubs/score_receiver.py PORT [FILE]   (FILE defaults to score_uploads.txt)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

FILE = sys.argv[2] if len(sys.argv) > 2 else "score_uploads.txt"


class Receiver(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        with open(FILE, "ab") as f:
            f.write(body + b"\n-----\n")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"OK")

    def log_message(self, format, *args):
        sys.stderr.write("score receiver: " + format % args + "\n")


HTTPServer(("127.0.0.1", int(sys.argv[1])), Receiver).serve_forever()
