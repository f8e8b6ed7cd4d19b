#!/usr/bin/env python3
# Stand-in for the DECT base station, written for WelteNix: a loopback HTTP receiver for
# PhonebookInfo's phonebook upload. Usage: receiver.py PORT OUTFILE
# Each POST to /PHONEBOOK/post_file.xml... has its body (the multipart upload holding the
# "Name1;Name2;Number;" lines) written to OUTFILE and is answered 200; other requests get 404.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Receiver(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if not self.path.startswith("/PHONEBOOK/post_file.xml"):
            self.send_error(404)
            return
        with open(sys.argv[2], "wb") as out:
            out.write(body)
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", "7")
        self.end_headers()
        self.wfile.write(b"<ok/>\r\n")


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Receiver).serve_forever()
