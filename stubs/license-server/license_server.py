# Stand-in for the licence server that RalroNo's License class asks (003_RalroNo/lib/License.cs):
# every request gets a refusal, so no licence is ever activated.
# Usage: python3 license_server.py PORT   (listens on 127.0.0.1:PORT, prints "listening PORT" when ready)
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

REFUSAL = json.dumps({"Activated": False, "Type": 0, "WebFolderName": None,
                      "Message": "License refused"}).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def answer(self):
        length = int(self.headers.get("Content-Length") or 0)
        if length:
            self.rfile.read(length)
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(REFUSAL)))
        self.end_headers()
        self.wfile.write(REFUSAL)

    do_GET = do_POST = do_PUT = do_DELETE = answer

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1])
    server = HTTPServer(("127.0.0.1", port), Handler)
    print("listening", port, flush=True)
    server.serve_forever()
