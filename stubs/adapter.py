#!/usr/bin/env python3
"""Stand-in for the USB-CAN(FD) adapter (a device), speaking its serial protocol on a pseudo-terminal.

It lists itself in usb_devices.txt (read by stubs/HardWareLib.cs in place of SetupAPI) and makes
COMn in the same folder a link to its pty. It keeps a 1024-byte configuration image (two pages),
answers page reads, keeps page writes, stops channels on the reset command, answers baud
detection, and sends a heartbeat every 200 ms. Its bus is a plain wire between channel pairs
(CAN0<->CAN1, CAN2<->CAN3): a frame the host sends on an enabled channel is received on the other
end when that one is enabled, and goes back to the host in a record batch. SIGUSR1 pulls the USB
cable (the port goes away) and plugs it back in.

  python3 stubs/adapter.py 0100 --com COM5 [--dir .]
"""
import argparse, datetime, os, select, signal, sys, time, tty

# PID: (channels, CANFD, model text), as Usb_info lists them
MODELS = {0x100: (2, 1, 'CANFD-200U'), 0x101: (1, 1, 'CANFD-100U'), 0x102: (2, 0, 'CAN-200U'),
          0x103: (1, 0, 'CAN-100U'), 0x104: (4, 0, 'CAN-400U'), 0x105: (4, 1, 'CANFD-400U')}
ARB_KBPS = [1000, 800, 500, 400, 250, 200, 125, 100, 50, 40, 25, 20, 15, 10, 5]
HEAD, TAIL = b'\x49\x3b', b'\x45\x2e'
CAN_BASE, CAN_SIZE, PROTOCOL_VER = 40, 128, 39


def log(text):
    print(text, file=sys.stderr, flush=True)


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


class Adapter:
    def __init__(self, pid, fd):
        self.channels, self.canfd, model = MODELS[pid]
        self.fd = fd
        self.image = bytearray(1024)
        today = datetime.date.today()
        self.image[0:4] = b'V1.6'
        self.image[4:16] = model.encode().ljust(12, b'\0')
        self.image[16:20] = bytes([today.year % 100, today.month, today.isocalendar()[1], 1])
        self.image[20:32] = os.urandom(12)
        self.image[32:36] = b'B1.0'
        self.image[PROTOCOL_VER] = 1
        self.tx_count = [0] * 4
        self.rx_count = [0] * 4
        self.bits = [0] * 4
        self.tx_err = [0] * 4
        self.batch = bytearray()
        self.buf = bytearray()
        self.last_beat = self.quiet_until = 0.0

    def enabled(self, chl):
        return chl < self.channels and self.image[CAN_BASE + chl * CAN_SIZE + 1] == 1

    def arb_bps(self, chl):
        base = CAN_BASE + chl * CAN_SIZE
        baud = self.image[base + 4:base + 16]
        if baud[0] & 1:
            brp = baud[8] | baud[9] << 8
            return 60000000 // max(1, brp) // (baud[2] + baud[3] + baud[4] + 3)
        return ARB_KBPS[min(baud[1] >> 4, len(ARB_KBPS) - 1)] * 1000

    def write(self, data):
        try:
            os.write(self.fd, bytes(data))
        except BlockingIOError:
            pass  # nobody reads the port: drop, as a full USB buffer would

    def feed(self, data):
        self.buf += data
        while self.buf:
            if self.buf[:2] == HEAD:
                if len(self.buf) < 3:
                    return
                need = {0x00: 11, 0x01: 533, 0x30: 19, 0x32: 19}.get(self.buf[2], 0)
                if need == 0:
                    del self.buf[0]
                    continue
                if len(self.buf) < need:
                    return
                self.command(bytes(self.buf[:need]))
                del self.buf[:need]
            elif self.buf[0] == 0x5A:
                if len(self.buf) < 2:
                    return
                need = (self.buf[1] & 0x7F) + 8
                if len(self.buf) < need:
                    return
                if self.buf[need - 1] == 0xA5:
                    self.frame(bytes(self.buf[:need]))
                    del self.buf[:need]
                else:
                    del self.buf[0]
            else:
                del self.buf[0]

    def reply(self, data):
        # The tool parses a read of the port as one frame: a config reply must not share a read with
        # a heartbeat, so it keeps 50 ms from the heartbeats on either side.
        time.sleep(max(0.0, self.last_beat + 0.05 - time.monotonic()))
        self.write(data)
        self.quiet_until = time.monotonic() + 0.05

    def command(self, cmd):
        page = cmd[3] << 8 | cmd[4]
        if cmd[2] == 0x00:
            body = HEAD + bytes([0, cmd[3], cmd[4], 0, 0]) + self.image[page * 512:page * 512 + 512] + bytes(10)
            self.reply(body + crc16(body) + TAIL)
            log('config page %d read' % page)
        elif cmd[2] == 0x01:
            ok = crc16(cmd[:529]) == cmd[529:531] and cmd[-2:] == TAIL and page < 2
            if ok:
                self.image[page * 512:page * 512 + 512] = cmd[7:519]
            self.reply(HEAD + bytes([1, cmd[3], cmd[4], 0 if ok else 1, 0, 0, 0]) + TAIL)
            log('config page %d write %s; enabled %s; arb %s bps' % (page, 'accepted' if ok else 'refused (CRC)',
                [c for c in range(self.channels) if self.enabled(c)],
                [self.arb_bps(c) for c in range(self.channels)]))
            for chl in range(self.channels):
                base = CAN_BASE + chl * CAN_SIZE + 16
                for n in range(14):
                    mask, can_id = self.image[base + n * 8:base + n * 8 + 4], self.image[base + n * 8 + 4:base + n * 8 + 8]
                    if any(mask + can_id):
                        log('CAN%d filter %d: mask %08X id %08X' % (chl, n, int.from_bytes(mask, 'little'), int.from_bytes(can_id, 'little')))
        elif cmd[2] == 0x30:
            chl, index = cmd[3], cmd[4]
            other = chl ^ 1
            found = index < len(ARB_KBPS) and self.enabled(other) and self.arb_bps(other) == ARB_KBPS[index] * 1000
            self.reply(HEAD + bytes([0x30, chl, 1 if found else 0]) + bytes(12) + TAIL)
        elif cmd[2] == 0x32:
            for chl in range(4):
                if cmd[4 + chl] == 1:
                    self.image[CAN_BASE + chl * CAN_SIZE + 1] = 0
            log('reset %s: enabled %s' % (cmd[3:8].hex(), [c for c in range(self.channels) if self.enabled(c)]))

    def frame(self, rec):
        dlc = rec[1] & 0x7F
        chl = (rec[1] >> 7) | ((rec[2] >> 3) & 3) << 1
        fd, brs, rtr, ext = rec[3] >> 7, rec[2] & 1, rec[2] >> 1 & 1, rec[2] >> 2 & 1
        can_id = (rec[3] & 0x7F) << 24 | rec[4] << 16 | rec[5] << 8 | rec[6]
        text = 'id=%X %s%s%s%s data=%s' % (can_id, 'FD ' if fd else '', 'BRS ' if brs else '', 'RTR ' if rtr else '',
                                          'EXT' if ext else 'STD', rec[7:7 + dlc].hex(' '))
        if not self.enabled(chl):
            log('CAN%d disabled, dropped %s' % (chl, text))
            return
        self.tx_count[chl] += 1
        self.bits[chl] += 47 + 8 * dlc
        log('CAN%d sent %s' % (chl, text))
        receivers = [chl ^ 1] + ([chl] if rec[2] >> 6 & 2 else [])  # tx type 2/3: self-receive
        acked = False
        for other in receivers:
            if not self.enabled(other):
                continue
            acked = acked or other != chl
            self.rx_count[other] += 1
            self.bits[other] += 47 + 8 * dlc
            self.batch += bytes([0x5A, (other & 1) << 7 | dlc, (rec[2] & 0x07) | (other >> 1) << 3, rec[3]]) + rec[4:7 + dlc] + b'\xA5'
            log('CAN%d received %s' % (other, text))
        # no other node to acknowledge: the transmit error counter climbs, as on a real bus
        self.tx_err[chl] = min(255, self.tx_err[chl] + 8) if not acked else max(0, self.tx_err[chl] - 1)

    def status(self, chl):
        err = self.tx_err[chl]
        return 3 if err >= 255 else 2 if err >= 128 else 1 if err >= 96 else 0

    def heartbeat(self, seconds):
        fields = bytearray()
        for chl in range(4 if self.channels == 4 else 2):
            if self.image[PROTOCOL_VER] == 1:  # bus rate (frames/s) and bus load (%)
                rate = (self.tx_count[chl] + self.rx_count[chl]) / seconds
                pair = (int(rate), min(100, int(self.bits[chl] / seconds * 100 / self.arb_bps(chl))))
            else:
                pair = (int(self.tx_count[chl] / seconds), int(self.rx_count[chl] / seconds))
            fields += bytes([pair[0] >> 8 & 0xFF, pair[0] & 0xFF, pair[1] >> 8 & 0xFF, pair[1] & 0xFF])
        status = self.status(0) << 2 | self.status(1)
        errors = bytearray()
        for chl in range(4 if self.channels == 4 else 2):
            errors += bytes([self.tx_err[chl], 0])
        if self.channels == 4:
            beat = bytearray([0x5A, 0xFE]) + fields + bytes([status, self.status(2) << 2 | self.status(3), 0, 0]) + errors + b'\0'
        else:
            beat = bytearray([0x5A, 0xFF]) + fields + bytes([status, 0]) + errors
        if self.image[PROTOCOL_VER] == 1:
            xor = 0
            for b in beat:
                xor ^= b
            beat.append(xor)
        self.write(beat + b'\xA5')
        self.last_beat = time.monotonic()
        self.tx_count, self.rx_count, self.bits = [0] * 4, [0] * 4, [0] * 4


class Port:
    """The adapter's USB presence: a pty linked as COMn and its line in usb_devices.txt."""

    def __init__(self, args, pid):
        self.link = os.path.join(args.dir, args.com)
        self.devices = os.path.join(args.dir, 'usb_devices.txt')
        self.line = 'Ports\tUSB\\VID_3562&PID_%04X\\%s\tUSB 串行设备 (%s)\n' % (pid, args.com, args.com)
        self.plug()

    def plug(self):
        self.master, slave = os.openpty()
        tty.setraw(slave)
        os.set_blocking(self.master, False)
        self.name = os.ttyname(slave)
        os.close(slave)  # while the program has the port closed, reads give EIO and nothing is sent
        if os.path.lexists(self.link):
            os.remove(self.link)
        os.symlink(self.name, self.link)
        with open(self.devices, 'a', encoding='utf-8') as f:
            f.write(self.line)

    def unplug(self):
        os.close(self.master)
        self.master = None
        os.remove(self.link)
        with open(self.devices, encoding='utf-8') as f:
            rest = [l for l in f if l != self.line]
        with open(self.devices, 'w', encoding='utf-8') as f:
            f.writelines(rest)


def main():
    parser = argparse.ArgumentParser(description='USB-CAN(FD) adapter stand-in')
    parser.add_argument('pid', help='0100..0105, as Usb_info lists the models')
    parser.add_argument('--com', default='COM5', help='port name the program opens')
    parser.add_argument('--dir', default='.', help="the program's working directory")
    args = parser.parse_args()
    pid = int(args.pid, 16)
    port = Port(args, pid)
    adapter = Adapter(pid, port.master)
    log('adapter %04X (%s, %d channels) on %s -> %s' % (pid, MODELS[pid][2], adapter.channels, args.com, port.name))
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))

    cable = {'pulled': False}
    signal.signal(signal.SIGUSR1, lambda *_: cable.update(pulled=True))
    last = time.monotonic()
    port_open = False
    try:
        while True:
            if cable['pulled']:
                cable['pulled'] = False
                if port.master is None:  # a replugged adapter starts afresh, with its channels stopped
                    port.plug()
                    adapter, port_open = Adapter(pid, port.master), False
                    log('plugged in on %s' % port.name)
                else:
                    port.unplug()
                    log('unplugged')
            if port.master is None:
                time.sleep(0.02)
                continue
            ready, _, _ = select.select([adapter.fd], [], [], 0.02)
            if ready:
                try:
                    adapter.feed(os.read(adapter.fd, 65536))
                    port_open = True
                except BlockingIOError:
                    pass
                except OSError:  # EIO: the program has closed the port
                    port_open, adapter.buf = False, bytearray()
                    time.sleep(0.02)
            if port_open and adapter.batch:
                adapter.write(adapter.batch)
            adapter.batch = bytearray()
            now = time.monotonic()
            if now - last >= 0.2 and now >= adapter.quiet_until:
                if port_open:
                    adapter.heartbeat(now - last)
                last = now
    except KeyboardInterrupt:
        pass
    finally:
        if port.master is not None:
            port.unplug()


if __name__ == '__main__':
    main()
