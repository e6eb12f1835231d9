#!/usr/bin/env python3
# Stands in for the game's control server, which can't be had: serves the files of this folder on localhost at the
# port given, also when a path is asked in a proxy's form (GET http://control.example/saksafon/kontrol.txt),
# so that http_proxy=http://localhost:PORT points the game's fixed address here.
import functools, http.server, os, sys, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        self.path = urllib.parse.urlsplit(self.path).path
        super().do_GET()


folder = os.path.dirname(os.path.abspath(__file__))
http.server.HTTPServer(("localhost", int(sys.argv[1])), functools.partial(Handler, directory=folder)).serve_forever()
