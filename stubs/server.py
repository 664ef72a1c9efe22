#!/usr/bin/env python3
"""Stand-in, on 127.0.0.1, for the servers that the libraries call and that can't be reached here:

- the game's XML web API: POST or GET of /<folder>/<Name>.xml.aspx answers with the <result>
  document in <api dir>/<folder>/<Name>.xml (written for this project), wrapped in <eveapi> with
  currentTime and cachedUntil set; calls under char/, corp/ and account/ need a keyID and vCode
  listed in <api dir>/keys.txt, else they get <error code="203">; --clock-hours sets the server's
  clock that many hours off UTC;
- the image server (image.eveonline.com, and the older img.eve.is): a blank PNG of the size asked;
- the market price site (www.eve-metrics.com): buy and sell low, high and volume-weighted average
  of the orders in market_orders.csv for the type_ids and regionlimit asked.

The API is reached through EveApiConfiguration.BaseAddress; the image and price hosts are named in
the code, so a caller points its proxy (WebRequest.DefaultWebProxy) at this server.
Prints "listening on 127.0.0.1:PORT" once it serves; --port 0 takes a free port.
"""
import argparse, csv, datetime, os, struct, sys, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
KEYED_FOLDERS = ('char', 'corp', 'account')


def blank_png(size):
    """A fully transparent size x size RGBA PNG."""
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    rows = b''.join(b'\0' + b'\0' * 4 * size for _ in range(size))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', size, size, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(rows)) + chunk(b'IEND', b''))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.answer(urlsplit(self.path).query)

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode())

    def answer(self, form):
        url = urlsplit(self.path)
        host = (url.hostname or '').lower()
        fields = parse_qs(form)
        if host == 'image.eveonline.com':
            self.image(url.path.rsplit('_', 1)[-1].split('.')[0])
        elif host == 'img.eve.is':
            self.image(fields.get('s', [''])[0])
        elif host == 'www.eve-metrics.com':
            self.prices(fields)
        else:
            self.api(url.path, fields)

    def send(self, status, kind, body):
        self.send_response(status)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def image(self, size):
        if not size.isdigit() or not 0 < int(size) <= 1024:
            return self.send(404, 'text/plain', b'no such image')
        self.send(200, 'image/png', blank_png(int(size)))

    def prices(self, fields):
        regions = set(fields.get('regionlimit', []))
        lines = []
        for type_id in fields.get('type_ids', []):
            values = {}
            for side in ('buy', 'sell'):
                orders = [(float(o['price']), float(o['volume'])) for o in ORDERS
                          if o['type'] == type_id and o['side'] == side and (not regions or o['region'] in regions)]
                volume = sum(v for _, v in orders)
                values[side + '_low'] = min((p for p, _ in orders), default=0)
                values[side + '_high'] = max((p for p, _ in orders), default=0)
                values[side + '_avg'] = sum(p * v for p, v in orders) / volume if volume else 0
            lines.append('<type type_id="%s" %s/>' % (type_id, ' '.join('%s="%.2f"' % kv for kv in sorted(values.items()))))
        body = '<?xml version="1.0" encoding="utf-8"?>\n<market_data api_version="1.1">%s</market_data>' % ''.join(lines)
        self.send(200, 'text/xml', body.encode())

    def api(self, path, fields):
        parts = path.strip('/').split('/')
        if len(parts) != 2 or not parts[1].endswith('.xml.aspx'):
            return self.send(404, 'text/plain', b'no such call')
        folder, name = parts[0].lower(), parts[1][:-len('.xml.aspx')].lower()
        directory = os.path.join(ARGS.api, folder)
        files = {f.lower(): f for f in os.listdir(directory)} if os.path.isdir(directory) else {}
        if name + '.xml' not in files:
            return self.send(404, 'text/plain', b'no such call')
        if folder in KEYED_FOLDERS and (fields.get('keyID', [''])[0], fields.get('vCode', [''])[0]) not in keys():
            result = '<error code="203">Authentication failure.</error>'
        else:
            with open(os.path.join(directory, files[name + '.xml']), encoding='utf-8') as f:
                result = f.read().strip()
        now = datetime.datetime.utcnow().replace(microsecond=0) + datetime.timedelta(hours=ARGS.clock_hours)
        until = now + datetime.timedelta(seconds=ARGS.cache_seconds)
        body = ('<?xml version="1.0" encoding="UTF-8"?>\n<eveapi version="2"><currentTime>%s</currentTime>%s'
                '<cachedUntil>%s</cachedUntil></eveapi>' % (now, result, until))
        self.send(200, 'text/xml; charset=utf-8', body.encode())

    def log_message(self, *args):
        pass


def keys():
    with open(os.path.join(ARGS.api, 'keys.txt')) as f:
        return {tuple(line.split()[:2]) for line in f if len(line.split()) >= 2}


if __name__ == '__main__':
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=8099)
    parser.add_argument('--api', default=os.path.join(HERE, 'api'), help='folder of the API documents and keys.txt')
    parser.add_argument('--cache-seconds', type=int, default=3600, help='how far ahead cachedUntil lies')
    parser.add_argument('--clock-hours', type=int, default=0, help='how far the server clock is off UTC')
    ARGS = parser.parse_args()
    with open(os.path.join(HERE, 'market_orders.csv'), newline='') as f:
        ORDERS = list(csv.DictReader(f))
    server = ThreadingHTTPServer(('127.0.0.1', ARGS.port), Handler)
    print('listening on 127.0.0.1:%d' % server.server_address[1], flush=True)
    server.serve_forever()
