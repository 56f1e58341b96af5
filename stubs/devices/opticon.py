#!/usr/bin/env python3
r"""Stand-in for an Opticon barcode scan module on a serial port (the device OpticonBarCode drives,
OpticonBarcodeScan), simulated on a pseudo terminal linked as COMn in the program's working
directory. Run the program with LD_PRELOAD=bin/libptyshim.so so that Mono can open the pty.

  opticon.py PATH [--model mdi3100|mdl1000|mdc200|unknown|none] [--barcode TEXT]

Host frames are ESC + command + CR. Z1 (version request) is answered with the module's version
line (starting "BA", "RB" or "Mod"; "unknown" answers a line of another kind, "none" never
answers); Z (laser on) sends the barcode followed by CR; every other command (T5, Z5, U2, Z2,
Yn ...) is taken silently. When standard input is a pipe or a file (not a terminal, so that a
run started with & at a shell is not stopped), each line read from it replaces the barcode; the
text may hold escapes such as \x00.
Every command received is printed as "cmd <command>", and every read as "rx <hex bytes>", so a
run (or a second instance used as a plain output port, --model none) can see what was sent.
"""
import argparse
import codecs
import os
import select
import sys
import tty

VERSIONS = {
    "mdi3100": b"BA14J051\r",
    "mdl1000": b"RB10Y112\r",
    "mdc200": b"Model MDC-200 Ver TC02R37 Build 5\r",
    "unknown": b"XY3300\r",
}


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("path")
    ap.add_argument("--model", default="mdi3100", choices=sorted(VERSIONS) + ["none"])
    ap.add_argument("--barcode", default="4901234567894")
    args = ap.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)  # keep the slave open too, so a close by the program loses nothing
    if os.path.lexists(args.path):
        os.unlink(args.path)
    os.symlink(os.ttyname(slave), args.path)
    print("ready", args.path, flush=True)

    barcode = codecs.escape_decode(args.barcode)[0]
    inputs = [master] + ([sys.stdin] if sys.stdin and not sys.stdin.isatty() else [])
    pending = b""
    while True:
        ready, _, _ = select.select(inputs, [], [])
        if sys.stdin in ready:
            line = sys.stdin.readline()
            if line:
                barcode = codecs.escape_decode(line.rstrip("\r\n"))[0]
            else:
                inputs.remove(sys.stdin)
        if master not in ready:
            continue
        data = os.read(master, 4096)
        print("rx", data.hex(" "), flush=True)
        pending += data
        while b"\r" in pending:
            frame, pending = pending.split(b"\r", 1)
            if not frame.startswith(b"\x1b"):
                continue
            cmd = frame[1:].decode("latin-1")
            print("cmd", cmd, flush=True)
            if args.model == "none":
                continue
            if cmd == "Z1":
                os.write(master, VERSIONS[args.model])
            elif cmd == "Z":
                os.write(master, barcode + b"\r")


if __name__ == "__main__":
    main()
