#!/usr/bin/env python3
# Stand-in for the bug report server, which these machines can't reach. The program gets here through
# http_proxy=http://127.0.0.1:PORT; for each GET of /bug.php it prints the decoded r parameter on a line
# of its own and answers 200. The port is the first argument, 8099 by default.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit


class Relatorio(BaseHTTPRequestHandler):
    def do_GET(self):
        endereco = urlsplit(self.path)
        if endereco.path != "/bug.php":
            self.send_error(404)
            return
        print(parse_qs(endereco.query, keep_blank_values=True).get("r", [""])[0], flush=True)
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8099), Relatorio).serve_forever()
