#!/usr/bin/env python3
"""A plain stand-in for the Twitter API server, which can't be had here, so that CacheStats'
tweeting can be tried on this machine: PIN-based OAuth 1.0a (request token, an authorise page
that shows a PIN, the access token for that PIN) and statuses/update, which records each status.
It checks only that requests carry an OAuth Authorization header with the tokens it issued; it
does not check signatures.

    python3 stubs/twitter_stub.py PORT [STATUS_LOG]

It listens on 127.0.0.1:PORT and appends each status posted to STATUS_LOG (default: its output).
Point CacheStats at it with TwitterApiUrl = http://127.0.0.1:PORT/ in the settings file."""
import html, itertools, json, random, re, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlencode, urlparse

pins = {}           # request token -> PIN
access = {}         # access token -> secret
counter = itertools.count(1)
status_log = sys.argv[2] if len(sys.argv) > 2 else None


class Handler(BaseHTTPRequestHandler):
    def oauth(self):
        header = self.headers.get("Authorization", "")
        if not header.startswith("OAuth "):
            return None
        return {k: unquote(v) for k, v in re.findall(r'(\w+)="([^"]*)"', header)}

    def answer(self, code, body, ctype="text/plain"):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def error(self, code, twitter_code, message):
        self.answer(code, json.dumps({"errors": [{"code": twitter_code, "message": message}]}), "application/json")

    def do_GET(self):
        url = urlparse(self.path)
        token = parse_qs(url.query).get("oauth_token", [""])[0]
        if url.path != "/oauth/authorize" or token not in pins:
            return self.answer(404, "Not found")
        self.answer(200, "<html><body><h2>Authorize CacheStats</h2><p>Your PIN: <b>%s</b></p></body></html>"
                    % html.escape(pins[token]), "text/html")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        oauth = self.oauth()
        if oauth is None:
            return self.error(400, 215, "Bad Authentication data.")
        path = urlparse(self.path).path
        if path == "/oauth/request_token":
            token = "request-%d" % next(counter)
            pins[token] = "%07d" % random.randrange(10 ** 7)
            return self.answer(200, urlencode({"oauth_token": token, "oauth_token_secret": token + "-secret",
                                               "oauth_callback_confirmed": "true"}))
        if path == "/oauth/access_token":
            token = oauth.get("oauth_token")
            if token not in pins or pins[token] != oauth.get("oauth_verifier"):
                return self.error(401, 32, "Invalid PIN (oauth_verifier) for this request token.")
            del pins[token]
            user = "access-%d" % next(counter)
            access[user] = user + "-secret"
            return self.answer(200, urlencode({"oauth_token": user, "oauth_token_secret": access[user],
                                               "user_id": "1", "screen_name": "cacher"}))
        if path == "/1.1/statuses/update.json":
            if oauth.get("oauth_token") not in access:
                return self.error(401, 89, "Invalid or expired token.")
            status = parse_qs(body).get("status", [""])[0]
            if not status:
                return self.error(403, 170, "Missing required parameter: status.")
            if len(status) > 140:
                return self.error(403, 186, "Status is over 140 characters.")
            if status_log:
                with open(status_log, "a", encoding="utf-8") as f:
                    f.write(status + "\n")
            else:
                print("status:", status, flush=True)
            return self.answer(200, json.dumps({"id": next(counter), "text": status}), "application/json")
        self.answer(404, "Not found")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("Twitter API stand-in on http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    server.serve_forever()
