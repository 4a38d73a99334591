#!/usr/bin/env python3
"""Stand-in for ZCANPro (the analysis host program) on the CANFDNET side: a TCP server on the loopback.

Once the tool connects it asks for the hardware info (55 50 ...) and prints the JSON of the
reply, then sends a 55 40 ... request and checks the echo, then prints every CAN/CANFD record, bus
rate and bus error packet it receives. Each line typed on standard input is sent as a frame:

  CHANNEL ID [DATA BYTES...] [fd] [brs] [ext] [rtr] [echo]      e.g.  0 123 11 22 33 fd echo

  python3 stubs/zcanpro.py [--port 12345]
"""
import argparse, os, select, socket, sys, time


def bcc(data):
    x = 0
    for b in data:
        x ^= b
    return x


def packet(kind, body, para=0):
    head = bytes([0x55, kind, para, 0, len(body) >> 8, len(body) & 0xFF]) + body
    return head + bytes([bcc(head)])


def frame(line):
    words = line.split()
    flags = {w.lower() for w in words if w.lower() in ('fd', 'brs', 'ext', 'rtr', 'echo')}
    values = [w for w in words if w.lower() not in flags]
    chl, can_id, data = int(values[0]), int(values[1], 16), bytes(int(v, 16) for v in values[2:])
    fd = 'fd' in flags
    info_lo = ('echo' in flags) << 3 | fd << 4 | ('rtr' in flags) << 5 | ('ext' in flags) << 6
    record = (int(time.time() * 1e6).to_bytes(8, 'big') + can_id.to_bytes(4, 'big')
              + bytes([int('brs' in flags), info_lo, chl, len(data)]) + data.ljust(64 if fd else 8, b'\0'))
    return packet(1 if fd else 0, record)


def show(pkt):
    kind, body = pkt[1], pkt[6:-1]
    if kind == 3:
        print('bus rate: CAN%d load %d, frames %d' % (body[16], int.from_bytes(body[18:20], 'big'),
                                                     int.from_bytes(body[20:24], 'big')), flush=True)
        return
    size = 80 if kind == 1 else 24
    for at in range(0, len(body) - size + 1, size):
        rec = body[at:at + size]
        can_id, info_hi, info_lo, chl, dlen = int.from_bytes(rec[8:12], 'big'), rec[12], rec[13], rec[14], rec[15]
        data = rec[16:16 + dlen]
        if info_lo & 0x80:
            print('bus error: CAN%d code %02X rx_err %d tx_err %d' % (chl, data[0], data[3], data[4]), flush=True)
            continue
        names = [n for n, bit in (('ECHO', info_lo & 4), ('FD', info_lo & 0x10), ('BRS', info_hi & 1),
                                  ('RTR', info_lo & 0x20), ('EXT', info_lo & 0x40)) if bit]
        print('CAN%d id=%X %s data=%s' % (chl, can_id, ' '.join(names) or 'STD', data.hex(' ')), flush=True)


def main():
    parser = argparse.ArgumentParser(description='ZCANPro stand-in')
    parser.add_argument('--port', type=int, default=12345)
    args = parser.parse_args()
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(('127.0.0.1', args.port))
    server.listen(1)
    print('listening on 127.0.0.1:%d' % args.port, flush=True)
    inputs = [server, sys.stdin]
    client, buf, echo_req, pending = None, b'', b'', b''
    while True:
        ready, _, _ = select.select(inputs, [], [])
        for r in ready:
            if r is server:
                if client:
                    inputs.remove(client)
                    client.close()
                client, buf, echo_req = server.accept()[0], b'', b''
                inputs.append(client)
                print('connected', flush=True)
                # one request at a time: the tool answers only a request that arrives alone
                client.sendall(packet(0x50, bytes(2), 2))
            elif r is sys.stdin:
                # read what has arrived, unbuffered, and send each complete line
                typed = os.read(sys.stdin.fileno(), 65536)
                if not typed:
                    inputs.remove(sys.stdin)
                lines, pending = (pending + typed).split(b'\n'), b''
                if typed:
                    pending = lines.pop()
                for line in lines:
                    if line.strip() and client:
                        try:
                            client.sendall(frame(line.decode()))
                        except (ValueError, IndexError):
                            print('usage: CHANNEL ID [DATA...] [fd] [brs] [ext] [rtr] [echo]', flush=True)
            else:
                data = client.recv(65536)
                if not data:
                    inputs.remove(client)
                    client, buf = None, b''
                    print('disconnected', flush=True)
                    continue
                buf += data
                while len(buf) >= 6:
                    if buf[0] != 0x55:
                        buf = buf[1:]
                        continue
                    need = 7 + (buf[4] << 8 | buf[5])
                    if len(buf) < need:
                        break
                    pkt, buf = buf[:need], buf[need:]
                    if bcc(pkt[:-1]) != pkt[-1]:
                        print('bad BCC: %s' % pkt.hex(' '), flush=True)
                    elif pkt[1] == 0x50:
                        text = pkt[pkt.index(b'{'):pkt.rindex(b'}') + 1].decode()
                        print('hardware info: %s' % text, flush=True)
                        if not echo_req:
                            echo_req = packet(0x40, os.urandom(16))
                            client.sendall(echo_req)
                    elif pkt[1] == 0x41:
                        print('echo %s' % ('ok' if pkt[6:-1] == echo_req[6:-1] else 'wrong'), flush=True)
                    else:
                        show(pkt)


if __name__ == '__main__':
    main()
