#!/usr/bin/env python3
"""Stand-in for the two servers YahooDataDownloader asks, which can't be reached here: the
historical-price server (a CSV query) and the symbol-list server (a text file). It listens on
127.0.0.1 and is reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the URLs in the
code stay as they are. Prices come from the files in prices/.

    python3 stubs/price_server.py [PORT]      (default 8765)
"""
import datetime, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PRICES = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'prices')


def price_rows(query):
    """The symbol's rows from the from date to the to date, newest first, or None."""
    q = {k: v[0] for k, v in parse_qs(query).items()}
    path = os.path.join(PRICES, q.get('s', '').upper() + '.csv')
    if not os.path.isfile(path):
        return None
    # a and d are zero-based months, b and e days, c and f years.
    first = datetime.date(int(q['c']), int(q['a']) + 1, int(q['b'])).isoformat()
    last = datetime.date(int(q['f']), int(q['d']) + 1, int(q['e'])).isoformat()
    with open(path) as f:
        header, *rows = f.read().splitlines()
    rows = [r for r in rows if first <= r[:10] <= last]
    return '\n'.join([header] + rows) + '\n' if rows else None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        body = None
        if url.path.endswith('.csv'):
            body = price_rows(url.query)
        elif url.path.endswith('download.asp'):
            with open(os.path.join(PRICES, 'symbols.txt')) as f:
                body = f.read()
        if body is None:
            self.send_error(404)
            return
        data = body.encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
