#!/usr/bin/env python3
"""Stand-in for the update server (http://updates.example/update.txt), which cannot be reached here.

Serves update.txt with the content of FILE, read anew on each request, on 127.0.0.1:PORT.
The program reaches it through the proxy setting (http_proxy=http://127.0.0.1:PORT), so the
request arrives as "GET http://updates.example/update.txt"; the URL in Program.cs stays.

usage: python3 stubs/update_server.py FILE [PORT]   (PORT defaults to 8080)
"""
import http.server
import sys


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.endswith('/update.txt'):
            self.send_error(404)
            return
        with open(sys.argv[1], 'rb') as f:
            body = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
    http.server.HTTPServer(('127.0.0.1', port), Handler).serve_forever()
