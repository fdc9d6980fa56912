#!/usr/bin/env python3
"""Stands in for the update server that ServiceHelper talks to (update descriptions, downloads,
uploads), on 127.0.0.1 only.

    python3 server.py PORT [ROOT] [UPLOADS]

GET serves the files under ROOT (default: the folder "updates" beside this file); a query
"?stall=SECONDS" sends the headers and the first bytes, then waits that long before the rest
(a stalled download). POST with a multipart/form-data body stores each uploaded file under
UPLOADS (default: "uploads" beside this file) by its base name and appends each form field as
"name=value" to UPLOADS/fields.txt, then answers one line per part; any other POST body is
answered as it came. PORT 0 takes a free port. The first line printed is "listening on PORT".
"""
import os, sys, time, urllib.parse
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(sys.argv[2]) if len(sys.argv) > 2 else os.path.join(HERE, "updates")
UPLOADS = os.path.abspath(sys.argv[3]) if len(sys.argv) > 3 else os.path.join(HERE, "uploads")


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body):
        self.send_response(code)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        path = os.path.abspath(os.path.join(ROOT, urllib.parse.unquote(url.path).lstrip("/")))
        if not path.startswith(ROOT + os.sep) or not os.path.isfile(path):
            return self.answer(404, b"not found")
        with open(path, "rb") as f:
            data = f.read()
        stall = float(urllib.parse.parse_qs(url.query).get("stall", ["0"])[0])
        if not stall:
            return self.answer(200, data)
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data[:16])
        self.wfile.flush()
        time.sleep(stall)
        self.wfile.write(data[16:])

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        ctype = self.headers.get("Content-Type", "")
        if not ctype.startswith("multipart/form-data"):
            return self.answer(200, body)
        delimiter = b"\r\n--" + ctype.split("boundary=", 1)[1].strip().encode()
        os.makedirs(UPLOADS, exist_ok=True)
        lines = []
        for part in (b"\r\n" + body).split(delimiter)[1:]:
            if part.startswith(b"--"):
                break
            head, _, data = part.partition(b"\r\n\r\n")
            disp = head.decode("utf-8", "replace")
            name = disp.split('name="', 1)[1].split('"', 1)[0]
            if 'filename="' in disp:
                filename = os.path.basename(disp.split('filename="', 1)[1].split('"', 1)[0].replace("\\", "/"))
                with open(os.path.join(UPLOADS, filename), "wb") as f:
                    f.write(data)
                lines.append("file %s %s %d" % (name, filename, len(data)))
            else:
                with open(os.path.join(UPLOADS, "fields.txt"), "ab") as f:
                    f.write(name.encode() + b"=" + data + b"\n")
                lines.append("field %s=%s" % (name, data.decode("utf-8", "replace")))
        self.answer(200, "\n".join(lines).encode())


server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print("listening on %d" % server.server_address[1], flush=True)
server.serve_forever()
