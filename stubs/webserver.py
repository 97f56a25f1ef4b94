#!/usr/bin/env python3
"""Stand-in for the maker's web server, on 127.0.0.1: webserver.py PORT STORE

POST /language/get_language.php   one line "name;percent" for each language with a percentage file
POST /language/send_file.php?lang=&file=&body=&append=
                                  stores body in STORE/<lang>/<file>, appending when append=1
POST any other path               stores the request body under that path in STORE
Reached as a proxy (http_proxy) or directly; each request is logged on stderr."""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit

STORE = os.path.abspath(sys.argv[2])


def percentages():
    lines = ""
    for lang in sorted(os.listdir(STORE)):
        path = os.path.join(STORE, lang, lang + ".Percentage.txt")
        if os.path.isfile(path):
            with open(path, encoding="utf-8") as f:
                lines += "%s;%s\n" % (lang, f.read().strip())
    return lines


def store(relative, data, append=False):
    path = os.path.join(STORE, os.path.normpath("/" + relative).lstrip("/"))
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "ab" if append else "wb") as f:
        f.write(data)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlsplit(self.path)
        data = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        answer = "OK"
        if url.path == "/language/get_language.php":
            answer = percentages()
        elif url.path == "/language/send_file.php":
            query = dict(part.partition("=")[::2] for part in url.query.split("&"))
            lang, name = os.path.basename(unquote(query["lang"])), os.path.basename(unquote(query["file"]))
            store(os.path.join(lang, name), unquote(query["body"]).encode("utf-8"), query.get("append") == "1")
        else:
            store(url.path, data)
        body = answer.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    os.makedirs(STORE, exist_ok=True)
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
