#!/usr/bin/env python3
"""Stand-in for the update and advert server that Dap's URLs name, which these machines cannot reach.

A static file server on 127.0.0.1, reached through http_proxy: it answers GET and HEAD by the path
of the requested URL (the host is left aside), from the folder files/ beside this file.
Usage: server.py [PORT]   (0 takes a free port; the first line printed names it)
"""
import http.server
import os
import sys
import urllib.parse

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'files')


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=ROOT, **kwargs)

    def translate_path(self, path):
        # a proxy request names the whole URL: keep its path alone
        return super().translate_path(urllib.parse.urlsplit(path).path)

    def log_message(self, format, *args):
        sys.stderr.write('update-server: ' + format % args + '\n')


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8780
    server = http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler)
    print('update-server: serving %s on 127.0.0.1:%d' % (ROOT, server.server_address[1]), flush=True)
    server.serve_forever()
