#!/usr/bin/env python3
"""Stand-in for the software maker's web services (SOAP 1.1 over HTTP, on 127.0.0.1).

- The product service (EasyWS.ir.valdalor.product.ProductWebService, setting
  EasyWS_ir_valdalor_product_ProductWebService): keeps the comments it is sent, in memory while
  it runs, and answers SendComment, GetComments and GetCommentsSearch. A comment list is one row
  per comment, newest first, rows joined by "|*#" and the columns (name, date, comment, answer)
  by "%$&", as Utils.SepRow and Utils.SepCol split them. The stand-in answers no comment.
- The activation web services (EasyWS.ir.valdalor.product_system and
  EasyWS.ir.valdalors_system SystemWebService, which SystemHash calls): a licence server, so
  AddSystem always refuses (false).

Usage: python3 product_service.py [port]   (default 8701; 0 picks a free port, printed on start)
"""
import sys
import threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree
from xml.sax.saxutils import escape

SEP_ROW = "|*#"
SEP_COL = "%$&"
comments = []
lock = threading.Lock()


def local(tag):
    return tag.rsplit("}", 1)[-1]


def comment_rows(product_id, text=None):
    with lock:
        found = [c for c in reversed(comments) if c["product"] == product_id
                 and (text is None or text in c["name"] or text in c["comment"])]
    return SEP_ROW.join(SEP_COL.join((c["name"], c["date"], c["comment"], "")) for c in found)


def send_comment(args):
    if not args.get("comment", "").strip():
        return False
    with lock:
        comments.append({"product": args.get("productID", ""), "name": args.get("name", ""),
                         "comment": args["comment"], "date": datetime.now().strftime("%Y-%m-%d %H:%M:%S")})
    return True


METHODS = {
    "SendComment": send_comment,
    "GetComments": lambda a: comment_rows(a.get("productID", "")),
    "GetCommentsSearch": lambda a: comment_rows(a.get("productID", ""), a.get("text", "")),
    "AddSystem": lambda a: False,
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            envelope = ElementTree.fromstring(body)
            call = next(e for e in envelope.iter() if local(e.tag) == "Body")[0]
            method = local(call.tag)
            args = {local(p.tag): p.text or "" for p in call}
            result = METHODS[method](args)
        except (ElementTree.ParseError, StopIteration, IndexError, KeyError):
            self.answer(500, "text/plain; charset=utf-8", b"unknown request")
            return
        value = ("true" if result else "false") if isinstance(result, bool) else escape(result)
        xml = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
               '<soap:Body><{0}Response xmlns="http://tempuri.org/"><{0}Result>{1}</{0}Result></{0}Response>'
               '</soap:Body></soap:Envelope>').format(method, value)
        self.answer(200, "text/xml; charset=utf-8", xml.encode("utf-8"))

    def answer(self, status, content_type, data):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8701), Handler)
    print("product service stand-in on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
