#!/usr/bin/env python3
"""Stands in for Juliet's chatbot service: POST {"question": ..., "band": ..., "score": ...} as JSON
on 127.0.0.1 (port argv[1], default 41650) is answered {"answer": ...} by keyword rules."""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


def answer(state):
    q = str(state.get("question", "")).lower()
    lines = []
    if "score" in q or "point" in q or "mult" in q:
        lines.append("Your score is %s: %s contacts, %s points, %s multipliers." % (
            state.get("score"), state.get("contacts"), state.get("points"), state.get("multipliers")))
    if "band" in q or "mode" in q:
        lines.append("You are on %s m in %s." % (state.get("band"), state.get("mode")))
    if "last" in q or "worked" in q or "call" in q:
        calls = state.get("lastCalls") or []
        lines.append("Your last contacts: " + ", ".join(calls) + "." if calls else "No contacts logged yet.")
    if not lines:
        lines.append('You asked "%s". I can tell you your score, your band and mode, or your last contacts.'
                     % state.get("question", ""))
    return " ".join(lines)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        data = json.dumps({"answer": answer(json.loads(body or b"{}"))}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 41650
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
