#!/usr/bin/env python3
# A stand-in for a network time server: answers the daytime protocol (RFC 867) in the NIST format from this machine's clock, on 127.0.0.1.
"""Usage: timeserver.py --port PORT   (PORT 0 picks a free port; prints "PORT <n>" once listening)"""
import argparse, socketserver
from datetime import datetime, timezone, date

class Daytime(socketserver.BaseRequestHandler):
    def handle(self):
        now = datetime.now(timezone.utc)
        mjd = (now.date() - date(1858, 11, 17)).days
        self.request.sendall(f"\n{mjd} {now:%y-%m-%d %H:%M:%S} 00 0 0   0.0 UTC(NIST) * \n".encode('ascii'))

if __name__ == '__main__':
    p = argparse.ArgumentParser()
    p.add_argument('--port', type=int, default=13)
    server = socketserver.ThreadingTCPServer(('127.0.0.1', p.parse_args().port), Daytime)
    print('PORT', server.server_address[1], flush=True)
    server.serve_forever()
