#!/usr/bin/env python3
"""Stand-in for the training centre's web server (not on this machine); see README.

Answers the seven calls of examPrint's serverApiHelper from data.json (kept in memory, so a
restart resets what saveCard marked) and serves the photo and QR files under /upload/.
A class's year is this year less its "yearsAgo"; "personDefaults" fill the fields a person leaves out.
Usage: python3 server.py [PORT]   (default 8090, on 127.0.0.1)
"""
import datetime
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlparse

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)
CLASSES = {c["TRAIN_CLASS_CODE"]: c for c in DATA["classes"]}
USERS = {u["userCode"]: u for u in DATA["users"]}


def class_year(c):
    return str(datetime.date.today().year - c["yearsAgo"])


def person_row(p):
    row = dict(DATA["personDefaults"], **p)
    row["TRAIN_CLASS_NAME"] = CLASSES[p["TRAIN_CLASS_CODE"]]["TRAIN_CLASS_NAME"]
    return row


def listed(rows):
    return {"flag": "1", "list": rows} if rows else {"flag": "0", "list": []}


def login(q):
    user = USERS.get(q.get("userCode"))
    if user is None or user["password"] != q.get("password"):
        return {"key": "01", "msg": "用户名或密码错误"}
    return {"key": "00", "data": {"id": user["id"], "userCode": user["userCode"]}}


def org_info(q, user):
    return listed([c for c in DATA["centres"] if c["ID"] in user["centres"]])


def user_type(q, user):
    return listed(DATA["userTypes"])


def class_info(q, user):
    month = q.get("trainMonth", "")
    rows = [dict(c, TRAIN_MONTH=class_year(c) + "-" + c["month"]) for c in DATA["classes"]
            if class_year(c) == q.get("trainYear") and month in ("", c["month"])
            and c["centre"] == q.get("trainUnitId") and c["userType"] == q.get("userTypeId")]
    return listed(rows)


def card_info(q, user):
    code, id_card = q.get("trainClassCode", ""), q.get("idCard", "")
    if code:
        rows = [p for p in DATA["people"] if p["TRAIN_CLASS_CODE"] == code]
    else:
        rows = [p for p in DATA["people"] if id_card and p["ID_CARD"] == id_card]
    return listed([person_row(p) for p in rows])


def quoted_list(text):
    return [s.strip().strip("'") for s in text.split(",")]


def save_card(q, user):
    id_cards, test_codes = quoted_list(q.get("userCodeStrs", "")), quoted_list(q.get("testCodeStrs", ""))
    marked = [p for p in DATA["people"] if p["TRAIN_CLASS_CODE"] == q.get("trainClassCode")
              and p["ID_CARD"] in id_cards and p["TEST_CODE"] in test_codes]
    for p in marked:
        p["CERT_STATE"] = "已发"
    if not marked:
        return {"flag": "0", "msg": "没有找到要更新的制证人员"}
    return {"flag": "1", "msg": "已更新%d人" % len(marked)}


CALLS = {"/orgInfo": org_info, "/userType": user_type, "/classInfo": class_info,
         "/cardInfo": card_info, "/saveCard": save_card}


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, content_type):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True)
        q = {k: v[0] for k, v in form.items()}
        path = urlparse(self.path).path
        if path == "/login":
            answer = login(q)
        elif path in CALLS:
            user = USERS.get(q.get("userCode"))
            if user is None and path != "/userType":
                answer = {"flag": "-1", "msg": "用户不存在：%s" % q.get("userCode", "")}
            else:
                answer = CALLS[path](q, user)
        else:
            return self.send(404, b"not found", "text/plain")
        self.send(200, json.dumps(answer, ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")

    def do_GET(self):
        path = os.path.normpath(unquote(urlparse(self.path).path)).lstrip("/")
        file = os.path.join(HERE, path)
        if not path.startswith("upload" + os.sep) or not os.path.isfile(file):
            return self.send(404, b"not found", "text/plain")
        with open(file, "rb") as f:
            self.send(200, f.read(), "image/jpeg")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8090
    print("examPrint server stand-in on 127.0.0.1:%d" % port, flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
