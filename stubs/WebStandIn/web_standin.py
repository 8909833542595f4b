#!/usr/bin/env python3
# Stand-in for the web hosts the project's code downloads from (not part of the product): the
# maker's settings host (http://config.example/...) and the internet check (http://google.com/).
# The programs reach it through their http_proxy setting; it answers a proxied GET of
# http://<host>/<path> with the file <root>/<host>/<path> (<root>/<host>/index.html for "/"), and
# 404 when there is no such file.
#   python3 stubs/WebStandIn/web_standin.py <port> <root>
import http.server
import os
import sys
import urllib.parse

ROOT = os.path.abspath(sys.argv[2])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        path = url.path if url.path not in ("", "/") else "/index.html"
        file = os.path.abspath(os.path.join(ROOT, host, path.lstrip("/")))
        if not file.startswith(ROOT + os.sep) or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
