#!/usr/bin/env python3
"""Simulated M360 RFID reader: stands in for the tablet's RFID module that M360Scan drives.

The reader sits on a pseudo terminal linked as COM<n> in a folder (the program's working
directory: Mono opens PortName "COMn" as the file COMn there; run the program with
LD_PRELOAD=bin/libptyshim.so). It answers the frames M360Api builds, AA LEN_HI LEN_LO <LEN bytes>
BCC BB with BCC = XOR from LEN_HI up to the byte before it:
  firmware request AA 00 01 86 87 BB -> AA 00 LEN 00 <version text> BCC BB
  read-UID request AA 00 03 25 26 00 00 BB -> AA 00 LEN 00 00 <UID bytes> BCC BB with a card,
                                              AA 00 02 01 00 03 BB (no card) without one
The card on the reader is the hex UID held in the card file (read at each request; a missing
or empty file means no card). --silent: a device on the port that answers nothing.
--out N links a second pty as COM<N> (a Virtual COM receiver).
Prints one line per event: "ready", "rx <hex>", "tx <hex>", "out <hex>".

usage: m360.py [--dir DIR] [--port 3] [--card FILE] [--firmware TEXT] [--silent] [--out N]
"""
import argparse
import os
import select
import signal
import sys
import tty


def frame(payload):
    body = bytes([len(payload) >> 8, len(payload) & 0xFF]) + bytes(payload)
    bcc = 0
    for b in body:
        bcc ^= b
    return b"\xAA" + body + bytes([bcc, 0xBB])


def open_port(folder, n):
    master, slave = os.openpty()
    tty.setraw(slave)
    link = os.path.join(folder, "COM%d" % n)
    if os.path.lexists(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    return master, slave, link


def card_uid(path):
    try:
        with open(path) as f:
            return bytes.fromhex(f.read().strip())
    except (OSError, ValueError):
        return b""


def reply(cmd, args):
    if cmd == 0x86:
        return frame(b"\x00" + args.firmware.encode("latin-1"))
    if cmd == 0x25:
        uid = card_uid(args.card) if args.card else b""
        return frame(b"\x00\x00" + uid) if uid else frame(b"\x01\x00")
    return None


def log(kind, data):
    print(kind, data.hex(" ").upper(), flush=True)


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--dir", default=".")
    p.add_argument("--port", type=int, default=3)
    p.add_argument("--card")
    p.add_argument("--firmware", default="FW V1.00")
    p.add_argument("--silent", action="store_true")
    p.add_argument("--out", type=int)
    args = p.parse_args()

    reader, reader_slave, link = open_port(args.dir, args.port)
    links = [link]
    out = None
    if args.out:
        out, out_slave, link = open_port(args.dir, args.out)
        links.append(link)

    def stop(*_):
        for l in links:
            if os.path.lexists(l):
                os.unlink(l)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("ready", flush=True)

    buf = b""
    fds = [reader] + ([out] if out else [])
    while True:
        for fd in select.select(fds, [], [])[0]:
            data = os.read(fd, 4096)
            if fd == out:
                log("out", data)
                continue
            buf += data
            while True:
                start = buf.find(b"\xAA")
                if start < 0:
                    buf = b""
                    break
                buf = buf[start:]
                if len(buf) < 3:
                    break
                size = 3 + ((buf[1] << 8) | buf[2]) + 2
                if len(buf) < size:
                    break
                request, buf = buf[:size], buf[size:]
                log("rx", request)
                answer = reply(request[3], args)
                if answer and not args.silent:
                    os.write(reader, answer)
                    log("tx", answer)


if __name__ == "__main__":
    main()
