# Stand-in for the account server and Sentry. Args: PORT DEVICE_ID...
import sys, http.server as h
held = set(sys.argv[2:])
class Handler(h.BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers['Content-Length']))
        self.send_response(200 if self.path[9:] in held or 'envelope' in self.path else 404)
        self.end_headers()
        held.discard(self.path[9:])
    do_DELETE = do_POST
h.HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
