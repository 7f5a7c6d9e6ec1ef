#!/usr/bin/env python3
"""Stand-in for the serial weighing scale (no scale can be had here).

socat joins two pseudo-terminals: the program's end is linked as PORT (default /dev/ttyUSB0,
a name Mono's SerialPort.GetPortNames lists), the other end is this script's. For each reading
it is given, the script writes one printout frame of the chosen meter model, exactly as
SerialPortBLL.getComPortDataInfo parses it, and it prints every command the program sends.

Usage (as root, since the link goes under /dev):
    python3 stubs/scale/scale.py [--port /dev/ttyUSB0] [--model jwe] [--unit kg] [READING ...]

    READING  one reading, fields separated by ',' (or by spaces on stdin):
               weighing models:  GROSS[,TARE]          e.g. 1.5,0.2  (net = gross - tare)
               counting models:  COUNT,UNIT_G[,TARE]   e.g. 100,12.5 (100 pcs of 12.5 g)
               pricing models:   WEIGHT,PRICE          e.g. 1.5,12   (total = weight * price)
             Readings on the command line go out one every --every seconds (default 2); with
             none, each line typed on stdin goes out as one reading. A frame is written only
             while the program holds the port open (checked through /proc), as a real scale's
             printout is lost while nobody listens. Ctrl-C (or SIGTERM) ends it and removes
             the link.

    --model  jce jwi700c jca jdi      counting (meter type 1)
             jwe jwei jwi jwel jwenew jik6 snug2 snug3    weighing (meter type 2)
             jpl jwi700p              pricing (meter type 3)
             The script prints the meter model name (MeterModel) to choose for it.

In the program (started with the shim, see below): in the communication settings put the meter
printed at start-up on PORT, open that scale's window, set its unit to the one given with
--unit (default kg; g for snug2/snug3), and tick "start work".

Mono's SerialPort.Open and RtsEnable set the modem lines, which a pseudo-terminal refuses; start
the program with the shim built beside this script (the script builds it when missing):
    gcc -shared -fPIC -o stubs/scale/libptyshim.so stubs/scale/ptyshim.c -ldl
    LD_PRELOAD=$PWD/stubs/scale/libptyshim.so mono ScaleDataGather.exe
"""
import argparse
import os
import select
import signal
import subprocess
import sys
import tempfile
import time

HERE = os.path.dirname(os.path.abspath(__file__))

# short name -> (MeterModel as the parser's switch names it, meter type, frame writer)
MODELS = {}


def model(key, name, kind):
    def add(fn):
        MODELS[key] = (name, kind, fn)
        return fn
    return add


def w(v):
    return "%.3f" % v


# Counting: "Total:" (not at 0) and "pcs" end the record; lines become comma fields:
# 0 weight and unit, 1 unit weight "g/pcs", 2 count. N.W. marks a net weight.
@model("jce", "ZALTARIX JCE Counting Scale Series", "counting")
@model("jwi700c", "Zaltarix JWI-700C Counting Indicator Series", "counting")
def frame_jce(count, unit_g, tare, unit):
    net = count * unit_g / 1000.0
    label = "N.W.:+" if tare > 0 else "G.W.:+"
    return "%s %s %s\r\nU.W.: %s g/pcs\r\nTotal: %d pcs\r\n" % (label, w(net), unit, unit_g, count)


# Counting: ten fields then "~P1": 3 tare, 4 gross, 7 net and unit, 8 unit weight and unit, 9 count.
@model("jca", "ZALTARIX JCA Counting Scale Series", "counting")
def frame_jca(count, unit_g, tare, unit):
    net = count * unit_g / 1000.0
    lines = ["", "JCA", "T.W./G.W.", w(tare) + " " + unit, w(net + tare) + " " + unit, "N.W.",
             "U.W./PCS", w(net) + " " + unit, "%s g" % unit_g, "%d" % count, "~P1"]
    return "\r\n".join(lines) + "\r\n"


# Counting: STX ... ETX; read from the end: tare, net, then "Total:" count and "U.W.:" unit
# weight, then gross; each label is followed by a sign.
@model("jdi", "ZALTARIX JDI", "counting")
def frame_jdi(count, unit_g, tare, unit):
    net = count * unit_g / 1000.0
    return "\x02G.W.:+ %s %s\r\nU.W.:+ %s g\r\nTotal:+ %d pcs\r\nN.W.:+ %s %s\r\nT.W.:+ %s %s\r\n\x03" % (
        w(net + tare), unit, unit_g, count, w(net), unit, w(tare), unit)


# Weighing: "~P1" ends the record; fields 2 tare, 4 net, 6 gross and unit.
@model("jwe", "ZALTARIX JWE Weighing Scale Series", "weighing")
def frame_jwe(gross, tare, unit):
    lines = ["", "T.W.:", w(tare) + " " + unit, "N.W.:", w(gross - tare) + " " + unit,
             "G.W.:", w(gross) + " " + unit, "~P1"]
    return "\r\n".join(lines) + "\r\n"


# Weighing: "~P1" ends the record; fields 1 net, 2 tare, 3 gross and unit, labels with sign.
@model("jwei", "ZALTARIX JWE(I)/JWL Weighing Scale Series", "weighing")
@model("jwi", "ZALTARIX JWI weighing Indicator Series", "weighing")
def frame_jwei(gross, tare, unit):
    lines = ["", "N.W.:+ %s %s" % (w(gross - tare), unit), "T.W.:+ %s %s" % (w(tare), unit),
             "G.W.:+ %s %s" % (w(gross), unit), "~P1"]
    return "\r\n".join(lines) + "\r\n"


# Weighing: a form feed ends the record; fields 1 tare, 3 net, 5 gross and unit.
@model("jwel", "ZALTARIX JWEL Weighing Scale Series", "weighing")
def frame_jwel(gross, tare, unit):
    lines = ["T.W.:", w(tare) + " " + unit, "N.W.:", w(gross - tare) + " " + unit,
             "G.W.:", w(gross) + " " + unit]
    return "\r\n".join(lines) + "\r\n\f"


# Weighing: STX ... ETX; tare first, gross last, each label followed by a sign.
@model("jwenew", "ZALTARIX JWE Weighing Scale Series(New Version)", "weighing")
def frame_jwenew(gross, tare, unit):
    return "\x02T.W.:+ %s %s\r\nN.W.:+ %s %s\r\nG.W.:+ %s %s\r\n\x03" % (
        w(tare), unit, w(gross - tare), unit, w(gross), unit)


# Weighing: "~P1" ends the record; fields 3 tare, 4 gross, 7 net and unit (signs stay).
@model("jik6", "ZALTARIX JIK - 6", "weighing")
def frame_jik6(gross, tare, unit):
    lines = ["", "T.W.", "G.W.", w(tare), w(gross), "N.W.", "", w(gross - tare) + " " + unit, "~P1"]
    return "\r\n".join(lines) + "\r\n"


# Balance: gross after "GW+" (not at 0); no tare or net.
@model("snug2", "ZALTARIX SNUGII Precision Balance", "weighing")
def frame_snug2(gross, tare, unit):
    return "ST,GW+ %.4f %s\r\n" % (gross, unit)


# Balance: STX ... "E~P1" ETX; "G.W." completes the record, so it comes last.
@model("snug3", "ZALTARIX SNUGIII Precision Balance", "weighing")
def frame_snug3(gross, tare, unit):
    return "\x02T.W.:+ %.4f %s\r\nN.W.:+ %.4f %s\r\nG.W.:+ %.4f %s\r\nE~P1\x03" % (
        tare, unit, gross - tare, unit, gross, unit)


# Pricing: "~P1" ends the record; ten fields or fewer: 2 unit price, 4 weight and unit, 6 total.
@model("jpl", "ZALTARIX JPL Price Computing Scale Series", "pricing")
@model("jwi700p", "ZALTARIX JWI-700P Price Computing Scale Series", "pricing")
def frame_jpl(weight, price, unit):
    lines = ["", "U.P.", "%.2f" % price, "WEIGHT", w(weight) + " " + unit, "TOTAL",
             "%.2f" % (weight * price), "~P1"]
    return "\r\n".join(lines) + "\r\n"


def make_frame(key, unit, fields):
    name, kind, fn = MODELS[key]
    f = [float(x) for x in fields]
    if kind == "counting":
        return fn(int(f[0]), f[1], f[2] if len(f) > 2 else 0.0, unit)
    if kind == "pricing":
        return fn(f[0], f[1], unit)
    return fn(f[0], f[1] if len(f) > 1 else 0.0, unit)


def shown(data):
    names = {"\x02": "<STX>", "\x03": "<ETX>", "\r": "\\r", "\n": "\\n", "\f": "\\f"}
    return "".join(names.get(c, c if " " <= c <= "~" else "<%02X>" % ord(c)) for c in data)


def port_is_open(pts, socat_pid):
    """True when a process other than socat holds the program's end open."""
    for pid in os.listdir("/proc"):
        if not pid.isdigit() or int(pid) == socat_pid:
            continue
        try:
            for fd in os.listdir("/proc/%s/fd" % pid):
                if os.readlink("/proc/%s/fd/%s" % (pid, fd)) == pts:
                    return True
        except OSError:
            pass
    return False


def main():
    ap = argparse.ArgumentParser(description="Scale stand-in; see the top of this file.")
    ap.add_argument("--port", default="/dev/ttyUSB0")
    ap.add_argument("--model", default="jwe", choices=sorted(MODELS))
    ap.add_argument("--unit")
    ap.add_argument("--every", type=float, default=2.0)
    ap.add_argument("readings", nargs="*")
    a = ap.parse_args()
    unit = a.unit or ("g" if a.model.startswith("snug") else "kg")

    shim = os.path.join(HERE, "libptyshim.so")
    if not os.path.exists(shim):
        subprocess.check_call(["gcc", "-shared", "-fPIC", "-o", shim,
                               os.path.join(HERE, "ptyshim.c"), "-ldl"])

    def stop(signum, frame):
        raise KeyboardInterrupt
    signal.signal(signal.SIGINT, stop)
    signal.signal(signal.SIGTERM, stop)

    dev = os.path.join(tempfile.mkdtemp(prefix="scale-"), "dev")
    socat = subprocess.Popen(["socat", "pty,raw,echo=0,link=" + a.port,
                              "pty,raw,echo=0,link=" + dev])
    try:
        while not (os.path.exists(dev) and os.path.exists(a.port)):
            time.sleep(0.1)
        fd = os.open(dev, os.O_RDWR | os.O_NOCTTY)
        pts = os.path.realpath(a.port)
        name, kind, _ = MODELS[a.model]
        print("scale stand-in on %s (%s): meter model \"%s\" (%s), unit %s" % (a.port, pts, name, kind, unit))
        print("program: LD_PRELOAD=%s mono ScaleDataGather.exe" % shim)
        sys.stdout.flush()

        pending = [r.split(",") for r in a.readings]
        sources = [fd] if pending else [fd, sys.stdin]
        next_time = time.time()
        while True:
            timeout = max(0.0, next_time - time.time()) if pending else None
            ready, _, _ = select.select(sources, [], [], timeout)
            if fd in ready:
                print("program sent: " + shown(os.read(fd, 4096).decode("ascii", "replace")))
            if sys.stdin in ready:
                line = sys.stdin.readline()
                if not line:
                    sources = [fd]
                elif line.strip():
                    pending.append(line.replace(",", " ").split())
            if pending and time.time() >= next_time:
                if not port_is_open(pts, socat.pid):
                    next_time = time.time() + 0.5
                    continue
                frame = make_frame(a.model, unit, pending.pop(0))
                os.write(fd, frame.encode("ascii"))
                print("scale wrote: " + shown(frame))
                next_time = time.time() + a.every
            sys.stdout.flush()
    except KeyboardInterrupt:
        pass
    finally:
        socat.terminate()
        socat.wait()


if __name__ == "__main__":
    main()
