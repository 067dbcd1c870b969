#!/usr/bin/env python3
"""Stand-in for the vendor web server (https://www.dalmeTix.com/prg/*.asp) that Block RansomWare
reaches through clsWEB.clsWEB (callers: clsRegister, clsLang, clsVersionUp). Written from those
callers; standard library only. Listens on 127.0.0.1.

- Every licence, serial, licence-key, password, e-mail and language request is REFUSED with an
  ErrorCode the caller handles (wrong serial / wrong re-activation key, wrong licence key, serial
  not registered, no licence key for the e-mail, no verification key). Nothing here makes the
  program genuine, unexpired or registered, and no option changes that.
- sp_VersionUp.asp answers the list of files in the update folder, computed from the files:
    <update>/<place>/<path...>  with <place> one of application, programdata, system32, syswow64
    -> LocalPath "{place}\\path...", FileName = the file's name, Size = its size,
       Method "V" with VersionNo from the file's own version resource (VS_FIXEDFILEINFO) when it
       has one, else Method "S" (the program then compares sizes);
       IsExec 1 for a PE file (starts with "MZ"), NeedMessage 1.
  GET /prg/update/<place>/<path...> serves that file packed in a zip (one entry, the file's
  name), which clsVersionUp downloads and unpacks.

Start: python3 stubs/server/server.py [--port 8765] [--update DIR]   (--port 0: a free port)
It prints "listening on http://127.0.0.1:PORT" when ready.
"""
import argparse
import io
import json
import os
import struct
import sys
import urllib.parse
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PLACES = ("application", "programdata", "system32", "syswow64")
UPDATE_URL = "/prg/update/"

# Fields every licence caller casts without a null check; values of a non-genuine, expired,
# unregistered product.
REFUSED = {
    "ErrorCode": 1, "ProdType": "E", "IsExpired": 1, "UnixExpireDate": 0, "ExpireRemainDay": 0,
    "USBRemainCount": 0, "UnlimitedLicense": 0, "EventPage": "", "PayPage": "", "EMail": "",
    "MS2007-PDF": "", "OpenOffice": "", "Link_LicenseKey": "", "Link_PurchaseDate": 0,
    "Link_LinkDate": 0, "Link_YearCount": 0, "Link_USBCount": 0, "Link_SerialNo": "", "Key": "",
}


def refusal_code(page, form):
    """ErrorCode of the refusal, per page, as the callers read it."""
    if page == "sp_CheckProduct_Ver.asp":
        # 3: wrong re-activation key when one was sent, else 1: wrong serial number
        return 3 if form.get("RK", "") else 1
    if page == "sp_LinkLicenseKey.asp":
        return 2  # wrong licence key
    # sp_CheckLicense (not 0: not registered), sp_GetPassword (1: serial not registered),
    # sp_GetLicenseKey (1: no licence key for the e-mail), sp_VerificationEmail (empty Key),
    # sp_ChangeLanguageCode and anything else
    return 1


def file_version(path):
    """Version "a.b.c.d" from the file's VS_FIXEDFILEINFO, or None."""
    with open(path, "rb") as f:
        data = f.read()
    if not data.startswith(b"MZ"):
        return None
    pos = data.find(struct.pack("<I", 0xFEEF04BD))
    if pos < 0 or pos + 16 > len(data):
        return None
    ms, ls = struct.unpack_from("<II", data, pos + 8)
    return "%d.%d.%d.%d" % (ms >> 16, ms & 0xFFFF, ls >> 16, ls & 0xFFFF)


def version_list(update_dir):
    items = []
    for place in PLACES:
        top = os.path.join(update_dir, place)
        for root, dirs, files in os.walk(top):
            dirs.sort()
            for name in sorted(files):
                full = os.path.join(root, name)
                rel = os.path.relpath(full, update_dir).replace(os.sep, "/")
                parts = rel.split("/")
                version = file_version(full)
                with open(full, "rb") as f:
                    is_exec = 1 if f.read(2) == b"MZ" else 0
                items.append({
                    "LocalPath": "{" + place + "}\\" + "\\".join(parts[1:]),
                    "ServerPath": UPDATE_URL + urllib.parse.quote(rel),
                    "FileName": name,
                    "Method": "V" if version else "S",
                    "VersionNo": version or "0.0.0.0",
                    "Size": os.path.getsize(full),
                    "IsExec": is_exec,
                    "NeedMessage": 1,
                })
    return items


class Handler(BaseHTTPRequestHandler):
    update_dir = "."

    def send_body(self, code, body, ctype):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", "0"))
        form = {k: v[0] for k, v in urllib.parse.parse_qs(
            self.rfile.read(length).decode("utf-8"), keep_blank_values=True).items()}
        page = urllib.parse.urlparse(self.path).path.rsplit("/", 1)[-1]
        if page == "sp_VersionUp.asp":
            answer = version_list(self.update_dir)
        else:
            answer = dict(REFUSED, ErrorCode=refusal_code(page, form))
        self.send_body(200, json.dumps(answer).encode("utf-8"), "application/json; charset=utf-8")

    def do_GET(self):
        path = urllib.parse.unquote(urllib.parse.urlparse(self.path).path)
        if not path.startswith(UPDATE_URL):
            self.send_body(404, b"not found", "text/plain")
            return
        base = os.path.realpath(self.update_dir)
        full = os.path.realpath(os.path.join(base, path[len(UPDATE_URL):]))
        if not full.startswith(base + os.sep) or not os.path.isfile(full):
            self.send_body(404, b"not found", "text/plain")
            return
        buf = io.BytesIO()
        with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
            z.write(full, os.path.basename(full))
        self.send_body(200, buf.getvalue(), "application/zip")


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    ap = argparse.ArgumentParser(description="Stand-in for the vendor web server")
    ap.add_argument("--port", type=int, default=8765)
    ap.add_argument("--update", default=os.path.join(here, "update"),
                    help="update folder (default: stubs/server/update)")
    args = ap.parse_args()
    Handler.update_dir = args.update
    httpd = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on http://127.0.0.1:%d" % httpd.server_address[1], flush=True)
    try:
        httpd.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
