#!/usr/bin/env python3
# Device stand-in: two small controllers (PACs) for the program to manage, in place of real
# hardware. PAC1 listens on 127.0.0.2, PAC2 on 127.0.0.3, each with UDP port 23 and TCP port
# 10000 on its own loopback address and one pty symlinked as COM1 / COM2 in the folder given on
# the command line (default: the current folder). A 0.0.0.0:23 socket answers a broadcast to
# 127.255.255.255:23 from each controller's own socket, and 0.0.0.0:57188 answers a "SEARCH"
# broadcast.
# The wire protocol is the one src/MiniOS7Lib.cs speaks (text + "\r" in, body + "\r\n" + prompt out). State is
# held in memory only. Only loopback is ever used. Needs root (port 23).
# Usage: python3 stubs/controller.py [folder] [-v]   (prints "controllers ready" when up)
import binascii
import ctypes
import datetime
import os
import select
import selectors
import signal
import socket
import struct
import sys
import tty

MONTHS = "Jan Feb Mar Apr May Jun Jul Aug Sep Oct Nov Dec".split()
IP_PKTINFO = getattr(socket, "IP_PKTINFO", 8)
BLOCK = 512
EEPROM_SIZE = 2048
SRAM_SIZE = 512 * 1024
VERBOSE = "-v" in sys.argv


def ts(text):
    return datetime.datetime.strptime(text, "%Y-%m-%d %H:%M:%S")


class Pac:
    """One controller's state and its command interpreter."""

    def __init__(self, name, ip, com, ostype, ver, build, osdate, rtc, disk_a, disk_b, ip2,
                 can_pack, files, alias):
        self.name, self.ip, self.com = name, ip, com
        self.ostype = ostype
        self.ver, self.build, self.osdate = ver, build, osdate
        self.rtc = rtc
        self.clock = 0.0                       # seconds added to the host clock
        self.has_b = disk_b > 0
        self.disk = {"A": disk_a, "B": disk_b}     # KB
        self.reserved = 0
        self.files = {"A": {}, "B": {}}        # name -> {size, date, length}
        for disk, fname, size, date in files:
            self.files[disk][fname] = {"size": size, "date": ts(date), "length": size}
        self.net = {"ip": ip, "mask": "255.0.0.0", "gateway": "127.0.0.1", "alias": alias}
        if ip2:
            self.net.update({"ip2": ip2, "mask2": "255.0.0.0", "gateway2": "127.0.0.1"})
        self.mac = "02:00:00:00:00:0" + ip[-1]
        self.coms = [[1, 115200, 8, 0, 1], [2, 9600, 8, 0, 1]] + ([[3, 9600, 8, 0, 1]] if ip2 else [])
        self.eeprom = bytearray((i * 7) & 0xFF for i in range(EEPROM_SIZE))
        self.sram = ""
        self.can_pack = can_pack
        self.quit = False                      # TCP firmware quit until a reset
        self.up = None                         # upload in progress

    def prompt(self):
        return self.name + ">"

    def version(self):
        d = self.osdate
        return "%d.%02d build %03d,%s %02d %d" % (self.ver[0], self.ver[1], self.build,
                                                 MONTHS[d.month - 1], d.day, d.year)

    def free(self, disk):
        used = sum(f["size"] for f in self.files[disk].values())
        return max(0, self.disk[disk] * 1024 - used)

    def now(self):
        return datetime.datetime.now() + datetime.timedelta(seconds=self.clock)

    def search_info(self):
        return "NAME=%s;ALIAS=%s;IP=%s;MASK=%s;GATE=%s;MAC=%s;DHCP=0;VER=%d.%02d" % (
            self.name, self.net["alias"], self.ip, self.net["mask"], self.net["gateway"],
            self.mac, self.ver[0], self.ver[1])

    def reply(self, line, link):
        """Full reply text (body, "\r\n", prompt) for one command line."""
        try:
            body = self.run(line.strip("\r\n"), link)
        except (ValueError, IndexError, KeyError):
            body = "error: bad argument"
        if VERBOSE:
            print("%s %s: %r -> %r" % (self.name, link, line[:60], body[:60]), file=sys.stderr)
        return (body + "\r\n" + self.prompt() if body else self.prompt()).encode("ascii")

    def run(self, line, link):
        cmd, _, arg = line.partition(" ")
        cmd = cmd.lower()
        args = arg.split(",")
        if cmd == "":
            return ""
        if cmd == "ver":
            return self.name + " Ver. " + self.version()
        if cmd == "dir":
            out = ["%s,%s,%d,%s" % (d, n, f["size"], f["date"].strftime("%Y-%m-%d %H:%M:%S"))
                   for d in "AB" for n, f in self.files[d].items()]
            return "\r\n".join(out + ["FREE,%d,%d" % (self.free("A"), self.free("B"))])
        if cmd == "info":
            return "\r\n".join([
                "Name=" + self.name, "OS Version=" + self.version(), "OS Type=" + self.ostype,
                "Serial=SN-%s-0001" % self.name, "CPU=16-bit, 80 MHz",
                "Flash=%d KB" % (self.disk["A"] + self.disk["B"] + 64), "SRAM=512 KB",
                "Disk A=%d KB" % self.disk["A"], "Disk B=%d KB" % self.disk["B"],
                "Reserved=%d KB" % self.reserved, "IP=" + self.net["ip"], "MAC=" + self.mac,
                "Alias=" + self.net["alias"], "SRAM Program=" + (self.sram or "(none)")])
        if cmd == "ostype":
            return self.ostype
        if cmd in ("date", "time", "setdate", "settime") and not self.rtc:
            return "no rtc"
        if cmd == "date":
            return self.now().strftime("%Y/%m/%d")
        if cmd == "time":
            return self.now().strftime("%H:%M:%S")
        if cmd in ("setdate", "settime"):
            cur = self.now()
            if cmd == "setdate":
                d = datetime.datetime.strptime(arg, "%Y/%m/%d")
                new = cur.replace(year=d.year, month=d.month, day=d.day)
            else:
                t = datetime.datetime.strptime(arg, "%H:%M:%S")
                new = cur.replace(hour=t.hour, minute=t.minute, second=t.second)
            self.clock = (new - datetime.datetime.now()).total_seconds()
            return "ok"
        if cmd in ("ip", "mask", "gateway", "alias", "ip2", "mask2", "gateway2"):
            return self.net.get(cmd, "Null")
        if cmd.startswith("set") and cmd[3:] in ("ip", "mask", "gateway", "alias", "ip2", "mask2", "gateway2"):
            if cmd[3:] not in self.net:
                return "error: no second interface"
            self.net[cmd[3:]] = arg
            return "ok"
        if cmd == "network":
            return "IP=%s,MASK=%s,GATEWAY=%s," % (self.net["ip"], self.net["mask"], self.net["gateway"])
        if cmd == "setnetwork":
            ip, mask, gateway, alias = arg.split(",", 3)
            self.net.update({"ip": ip, "mask": mask, "gateway": gateway, "alias": alias})
            return "ok"
        if cmd == "com":
            return "\r\n".join(",".join(str(v) for v in c) for c in self.coms)
        if cmd == "setcom":
            no, baud, databit, parity, stopbit = (int(v) for v in args)
            port = [c for c in self.coms if c[0] == no]
            if not port:
                return "error: no COM%d" % no
            if parity not in range(5) or databit not in (5, 6, 7, 8) or stopbit not in (1, 2):
                return "error: bad argument"
            port[0][1:] = [baud, databit, parity, stopbit]
            return "ok"
        if cmd == "disksize":
            return "%d,%d,%d" % (self.disk["A"], self.disk["B"], self.reserved)
        if cmd == "setreserved":
            self.reserved = max(0, int(arg))
            return "ok"
        if cmd == "setdisksize":
            a, b = int(args[0]), int(args[1]) if self.has_b else 0
            if a < 0 or b < 0:
                return "error: bad argument"
            self.disk["A"], self.disk["B"] = a, b
            return "ok"
        if cmd in ("erase", "eraseb"):
            disk = "B" if cmd == "eraseb" else "A"
            if disk == "B" and not self.has_b:
                return "error: no disk B"
            self.files[disk].clear()
            return "ok"
        if cmd == "reset":
            self.sram, self.quit, self.up = "", False, None
            return "ok"
        if cmd == "quit":
            if link != "tcp":
                return "error: quit is a TCP command"
            self.quit = True
            return "ok"
        if cmd == "pack" and self.can_pack or cmd == "runpack":
            if cmd == "runpack" and self.sram.lower() != "pack.exe":
                return "error: pack.exe not in SRAM"
            return "Pack disk A OK, %d file(s)" % len(self.files["A"])
        if cmd in ("eepdump", "eepwrite") and self.sram.lower() != "eep.exe":
            return "error: eep.exe not in SRAM"
        if cmd == "eepdump":
            return self.eeprom.hex().upper()
        if cmd == "eepwrite":
            offset, hexdata = arg.split(" ")
            offset, data = int(offset), bytes.fromhex(hexdata)
            if offset < 0 or offset + len(data) > EEPROM_SIZE:
                return "error: out of range"
            self.eeprom[offset:offset + len(data)] = data
            return "ok"
        if cmd == "upload":
            return self.upload(arg.split(" "))
        if cmd == "block":
            return self.block(arg.split(" "))
        if cmd == "end":
            return self.end()
        return "unknown command"

    def upload(self, parts):
        target, name = parts[0].upper(), " ".join(parts[1:-2])
        size = int(parts[-2])
        date = datetime.datetime.strptime(parts[-1], "%Y%m%d%H%M%S")
        if target not in ("A", "B", "R", "OS") or not name or size < 0:
            return "error: bad argument"
        if target == "B" and not self.has_b:
            return "error: no disk B"
        if target in ("A", "B"):
            old = self.files[target].get(name)
            if size > self.free(target) + (old["size"] if old else 0):
                return "error: no space on disk " + target
        if target == "R" and size > SRAM_SIZE:
            return "error: no space in SRAM"
        self.up = {"target": target, "name": name, "size": size, "date": date, "blocks": {}}
        return "ok"

    def block(self, parts):
        if self.up is None:
            return "error: no upload"
        n, data, crc = int(parts[0]), bytes.fromhex(parts[1]), int(parts[2], 16)
        if binascii.crc_hqx(data, 0) != crc:
            return "error: crc"
        if n < 0 or len(data) > BLOCK or n * BLOCK + len(data) > self.up["size"]:
            return "error: block out of range"
        self.up["blocks"][n] = data
        return "ok"

    def end(self):
        up, self.up = self.up, None
        if up is None:
            return "error: no upload"
        count = (up["size"] + BLOCK - 1) // BLOCK
        data = b"".join(up["blocks"].get(n, b"") for n in range(count))
        if len(data) != up["size"]:
            return "error: %d of %d bytes arrived" % (len(data), up["size"])
        if up["target"] == "R":
            self.sram = up["name"]
        elif up["target"] == "OS":
            if len(data) < 22:
                return "error: not an OS image"
            try:
                osdate = datetime.date(2000 + data[13], data[14], data[15])
            except ValueError:
                return "error: bad OS image header"
            self.ver, self.build, self.osdate = (data[16], data[17]), data[20], osdate
            self.ostype = "0x%02X" % data[21]
        else:
            disk = self.files[up["target"]]
            disk[up["name"]] = {"size": up["size"], "date": up["date"], "length": len(data)}
        return "ok"


PACS = [
    Pac("PAC1", "127.0.0.2", "COM1", "0x52", (2, 5), 3, datetime.date(2016, 1, 12), True, 448, 512,
        "127.0.1.2", True,
        [("A", "autoexec.bat", 35, "2016-03-02 10:20:30"),
         ("A", "demo.exe", 41232, "2016-03-02 10:21:05"),
         ("A", "config.ini", 210, "2017-06-19 08:00:00"),
         ("B", "data.log", 1024, "2018-01-05 17:45:12")], "Station1"),
    Pac("PAC2", "127.0.0.3", "COM2", "0x31", (1, 10), 1, datetime.date(2011, 3, 5), False, 448, 0,
        None, False,
        [("A", "hello.exe", 18776, "2012-04-11 09:15:00"),
         ("A", "setup.dat", 64, "2012-04-11 09:16:30")], "Station2"),
]


def is_loopback(addr):
    return addr[0].startswith("127.")


class Stand:
    def __init__(self, folder):
        self.folder = folder
        self.sel = selectors.DefaultSelector()
        self.links = []          # COM symlinks made here
        self.fds = []            # pty slave fds kept open
        self.listeners = {}      # pac -> TCP listening socket (None after quit)
        self.conns = {}          # TCP socket -> [pac, buffer]
        self.serial = {}         # pty master fd -> [pac, buffer]

    def udp(self, addr, port):
        s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        s.bind((addr, port))
        s.setblocking(False)
        return s

    def listen(self, pac):
        s = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        s.bind((pac.ip, 10000))
        s.listen(5)
        s.setblocking(False)
        self.listeners[pac] = s
        self.sel.register(s, selectors.EVENT_READ, ("accept", pac))

    def start(self):
        for pac in PACS:
            pac.udp = self.udp(pac.ip, 23)
            self.sel.register(pac.udp, selectors.EVENT_READ, ("udp", pac))
            self.listen(pac)
            master, slave = os.openpty()
            tty.setraw(slave)
            os.set_blocking(master, False)
            self.fds.append(slave)
            link = os.path.join(self.folder, pac.com)
            if os.path.islink(link):
                os.unlink(link)
            os.symlink(os.ttyname(slave), link)
            self.links.append(link)
            self.serial[master] = [pac, b""]
            self.sel.register(master, selectors.EVENT_READ, ("com", pac))
        for port, kind in ((23, "bcast"), (57188, "search")):
            s = self.udp("0.0.0.0", port)
            s.setsockopt(socket.IPPROTO_IP, IP_PKTINFO, 1)
            self.sel.register(s, selectors.EVENT_READ, (kind, None))
        print("controllers ready", flush=True)

    def loop(self):
        while True:
            for key, _ in self.sel.select():
                kind, pac = key.data
                getattr(self, "on_" + kind)(key.fileobj, pac)

    def on_udp(self, s, pac):
        data, addr = s.recvfrom(65535)
        if is_loopback(addr):
            s.sendto(pac.reply(data.decode("ascii", "replace"), "udp"), addr)
            self.after(pac)

    @staticmethod
    def broadcast(s):
        """The datagram and sender when it came to a loopback broadcast address, else None.
        Only broadcasts are answered; a datagram to an unused 127.x address gets nothing."""
        data, anc, _flags, addr = s.recvmsg(65535, socket.CMSG_SPACE(12))
        dst = ""
        for level, kind, cdata in anc:
            if level == socket.IPPROTO_IP and kind == IP_PKTINFO:
                dst = socket.inet_ntoa(struct.unpack("I4s4s", cdata[:12])[2])
        return (data, addr) if is_loopback(addr) and dst.endswith(".255") else None

    def on_bcast(self, s, _):
        got = self.broadcast(s)
        if got:
            for pac in PACS:
                pac.udp.sendto(pac.reply(got[0].decode("ascii", "replace"), "udp"), got[1])
                self.after(pac)

    def on_search(self, s, _):
        got = self.broadcast(s)
        if got and got[0].startswith(b"SEARCH"):
            for pac in PACS:
                s.sendto(pac.search_info().encode("ascii"), got[1])

    def on_accept(self, s, pac):
        conn, addr = s.accept()
        if not is_loopback(addr):
            conn.close()
            return
        conn.settimeout(2)
        self.conns[conn] = [pac, b""]
        self.sel.register(conn, selectors.EVENT_READ, ("tcp", pac))

    def on_tcp(self, conn, pac):
        try:
            data = conn.recv(65536)
        except OSError:
            data = b""
        if not data:
            self.drop(conn)
            return
        for line in self.lines(self.conns[conn], data):
            try:
                conn.sendall(pac.reply(line, "tcp"))
            except OSError:
                self.drop(conn)
                return
            self.after(pac)
            if conn not in self.conns:
                return

    def on_com(self, master, pac):
        try:
            data = os.read(master, 65536)
        except OSError:
            return
        for line in self.lines(self.serial[master], data):
            out = pac.reply(line, "com")
            # A serial line sends whether anyone listens or not: give up after 2 s of a full pty.
            while out and select.select([], [master], [], 2)[1]:
                try:
                    out = out[os.write(master, out):]
                except BlockingIOError:
                    pass
            self.after(pac)

    @staticmethod
    def lines(entry, data):
        """Splits a stream into "\r"-terminated commands, keeping the rest for later."""
        entry[1] += data.replace(b"\n", b"")
        *done, entry[1] = entry[1].split(b"\r")
        return [d.decode("ascii", "replace") for d in done]

    def drop(self, conn):
        if conn in self.conns:
            del self.conns[conn]
            self.sel.unregister(conn)
            conn.close()

    def after(self, pac):
        """TCP firmware follows the quit flag: closed after quit, open again after reset."""
        s = self.listeners.get(pac)
        if pac.quit and s is not None:
            self.sel.unregister(s)
            s.close()
            self.listeners[pac] = None
            for conn in [c for c, e in self.conns.items() if e[0] is pac]:
                self.drop(conn)
        elif not pac.quit and s is None:
            self.listen(pac)

    def close(self):
        for link in self.links:
            if os.path.islink(link):
                os.unlink(link)
        for fd in self.fds:
            os.close(fd)


def stop(signum, frame):
    raise SystemExit(0)


def main():
    folders = [a for a in sys.argv[1:] if a != "-v"]
    folder = folders[0] if folders else "."
    os.makedirs(folder, exist_ok=True)
    # Also stop (as on SIGTERM) when the parent dies: a launcher that forks python instead of
    # exec'ing it (a version-manager shim) would otherwise leave this process holding the ports.
    try:
        ctypes.CDLL(None).prctl(1, signal.SIGTERM)     # PR_SET_PDEATHSIG
    except (OSError, AttributeError):
        pass
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    stand = Stand(folder)
    try:
        stand.start()
        stand.loop()
    finally:
        stand.close()


if __name__ == "__main__":
    main()
