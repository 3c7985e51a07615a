#!/usr/bin/env python3
"""Stand-in for the I/O module's HTTP relay command (TCW122B, TCW241): not the device, only a
plain server that takes GET /status.xml?a=user:password&... on the device's address, port 80, and
prints each command and the relay state that results.

TCW122B: r1=0|1, r2=0|1. TCW241: ron=N / rof=N, N the relay's bit (1, 2, 4, 8).
Usage: python3 stubs/device/device_relay.py 127.0.0.2 [port]
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qsl

relays = {}


class Device(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        user = ""
        for key, value in parse_qsl(url.query):
            if key == "a":
                user = value
            elif key in ("r1", "r2"):
                relays[int(key[1])] = value == "1"
            elif key in ("ron", "rof") and value.isdigit():
                relays[int(value).bit_length()] = key == "ron"
        state = " ".join("R%d=%s" % (n, "ON" if on else "OFF") for n, on in sorted(relays.items()))
        print("%s %s (a=%s) -> %s" % (self.client_address[0], url.path + "?" + url.query, user, state), flush=True)
        body = ("<Monitor>" + "".join("<Relay%d>%s</Relay%d>" % (n, "ON" if on else "OFF", n)
                                      for n, on in sorted(relays.items())) + "</Monitor>").encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    address = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.2"
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 80
    HTTPServer((address, port), Device).serve_forever()
