#!/usr/bin/env python3
"""Stand-in for the QQ service that the yiwoSDK stand-in talks to (sign-in, contacts, messages,
pictures), and for the two web services that src/AutoWords.cs calls by their own URLs (the
encyclopedia lookup and the chatbot), reached through http_proxy. Python 3 standard library only.

    python3 stubs/webqq_server.py PORT DATAFILE

A run injects incoming messages with POST /inject (a poll item such as
{"poll_type": "message", "value": {...}}, or {"retcode": 103}) and reads back with GET /log
everything the program sent, set as status and answered."""
import json, struct, sys, threading, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, urlsplit

port, data = int(sys.argv[1]), json.load(open(sys.argv[2], encoding="utf-8"))
users = {u["uin"]: u for u in data["users"]}
lock, queue, log = threading.Lock(), [], []


def png(seed, size=40):
    """A generated picture: a square in a colour drawn from the seed, with a lighter disc."""
    h = zlib.crc32(seed.encode())
    base = (h & 0xFF, (h >> 8) & 0xFF, (h >> 16) & 0xFF)
    light = tuple(min(255, c + 110) for c in base)
    rows = b""
    for y in range(size):
        rows += b"\0" + b"".join(bytes(light if (x - size / 2) ** 2 + (y - size / 2) ** 2 < (size / 3) ** 2 else base)
                                 for x in range(size))
    chunk = lambda t, d: struct.pack(">I", len(d)) + t + d + struct.pack(">I", zlib.crc32(t + d))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


def record(**event):
    with lock:
        log.append(event)


class Handler(BaseHTTPRequestHandler):
    def reply(self, body, status=200, kind="application/json; charset=utf-8", headers=()):
        if not isinstance(body, bytes):
            body = (body if isinstance(body, str) else json.dumps(body, ensure_ascii=False)).encode()
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        for header in headers:
            self.send_header(*header)
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.route({})

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
        self.route(body if self.path.endswith("/inject") else {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()})

    def route(self, form):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        host = (url.hostname or self.headers.get("Host", "")).split(":")[0]
        if host == "baike.baidu.com":
            return self.baike(url.path, query)
        if host == "www.xiaohuangji.com":
            return self.reply(data["chatbot"].get(form.get("para", "").lstrip("="), ""), kind="text/html; charset=utf-8")
        getattr(self, "on_" + url.path.strip("/"), self.not_found)(query, form)

    def not_found(self, query, form):
        self.reply({"retcode": 404}, 404)

    def log_message(self, *args):
        pass

    def baike(self, path, query):
        titles = list(data["baike"])
        if path == "/search/word":
            if query.get("word") in data["baike"]:
                return self.reply("", 302, headers=[("Location", "/view/%d.htm" % titles.index(query["word"]))])
            return self.reply("<html><body>没有找到</body></html>", kind="text/html; charset=utf-8")
        title = titles[int(path.split("/")[-1].split(".")[0])]
        self.reply('<html><head><meta name="Description" content="%s"></head></html>' % data["baike"][title],
                   kind="text/html; charset=utf-8")

    def on_login(self, query, form):
        account = data["account"]
        if form.get("qq") != account["qq"] or form.get("pwd") != account["pwd"]:
            return self.reply({"retcode": 3})
        record(event="login", status=form.get("status"))
        self.reply({"retcode": 0, "result": {"uin": account["uin"]}})

    def on_logout(self, query, form):
        record(event="quit")
        self.reply({"retcode": 0})

    def on_status(self, query, form):
        record(event="status", status=form.get("status"))
        self.reply({"retcode": 0})

    def on_friends(self, query, form):
        self.reply({"retcode": 0, "result": {"info": [{"uin": u, "nick": users[u]["nick"]} for u in data["friends"]]}})

    def on_groups(self, query, form):
        self.reply({"retcode": 0, "result": {"gnamelist": [{k: g[k] for k in ("gid", "code", "name")}
                                                           for g in data["groups"]]}})

    def on_members(self, query, form):
        group = next(g for g in data["groups"] if g["code"] == query.get("code"))
        self.reply({"retcode": 0, "result": {"minfo": [{"uin": u, "nick": users[u]["nick"]} for u in group["members"]]}})

    def on_account(self, query, form):
        found = [u["qq"] for u in data["users"] if u["uin"] == query.get("uin")]
        found += [g["number"] for g in data["groups"] if g["code"] == query.get("code")]
        self.reply({"retcode": 0, "result": {"account": found[0]}} if found else {"retcode": 100})

    def on_card(self, query, form):
        found = [u for u in data["users"] if u["qq"] == query.get("qq") or u["uin"] == query.get("uin")]
        self.reply({"retcode": 0, "result": {k: v for k, v in found[0].items() if k != "uin"}} if found else {"retcode": 100})

    def on_head(self, query, form):
        self.reply(png("head" + query.get("qq", "")), kind="image/png")

    def on_pic(self, query, form):
        self.reply(png(json.dumps(query, sort_keys=True), 24), kind="image/png")

    def on_poll(self, query, form):
        with lock:
            if queue and "retcode" in queue[0]:
                return self.reply(queue.pop(0))
            items = []
            while queue and "retcode" not in queue[0]:
                items.append(queue.pop(0))
        self.reply({"retcode": 0, "result": items})

    def on_send(self, query, form):
        r = json.loads(form["r"])
        content = json.loads(r.pop("content"))
        text = "".join(c for c in content if isinstance(c, str))
        faces = [c[1] for c in content if isinstance(c, list) and c[0] == "face"]
        font = next(c[1] for c in content if isinstance(c, list) and c[0] == "font")
        record(event="send", kind=query.get("kind"), text=text, faces=faces, font=font, **r)
        self.reply({"retcode": 0})

    def on_request(self, query, form):
        record(event="request", **form)
        self.reply({"retcode": 0})

    def on_inject(self, query, body):
        with lock:
            queue.append(json.loads(body))
        self.reply({"retcode": 0})

    def on_log(self, query, form):
        with lock:
            self.reply(list(log))


ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
