#!/usr/bin/env python3
"""Stand-in for the four-axis board on the serial line.

Makes a pseudo-terminal, links it as /dev/ttyUSB90 (or the name given), writes the frames that the
lines of a script file describe, and prints in hex what the program sends, decoding the X/Y/Z
coordinate frames (func 01). Script lines:
    scope c1 ... c10    ten scope channels (func 01)
    xy x y              one 2D point (func 02)
    pyr p y r           pitch, yaw, roll (func 03)
    text ...            the rest of the line as plain text
    wait ms             pause
A frame is F3 F4 func n d1 ... dn sum: values signed 16-bit, high byte first; sum is the low byte of
the sum of all bytes before it.
Usage: device.py SCRIPT [LINK]"""
import os, pty, select, struct, sys, time, tty

FUNCS = {"scope": (1, 10), "xy": (2, 2), "pyr": (3, 3)}


def frame(func, values):
    body = bytes([0xF3, 0xF4, func, 2 * len(values)]) + b"".join(struct.pack(">h", v) for v in values)
    return body + bytes([sum(body) & 0xFF])


def script_bytes(line):
    """The bytes one script line sends, or a pause in seconds."""
    word, _, rest = line.strip().partition(" ")
    if word == "wait":
        return float(rest) / 1000.0
    if word == "text":
        return rest.encode() + b"\r\n"
    if word in FUNCS:
        func, count = FUNCS[word]
        values = [int(v) for v in rest.split()]
        if len(values) != count:
            raise ValueError("%s takes %d values: %s" % (word, count, line.strip()))
        return frame(func, values)
    return b""


def show(received):
    """Prints what the program sent; returns what is left of an unfinished coordinate frame."""
    while received:
        start = received.find(b"\xf3\xf4\x01\x06")
        if start != 0:
            chunk = received if start < 0 else received[:start]
            print("received:", chunk.hex(" ").upper(), flush=True)
            if start < 0:
                return b""
            received = received[start:]
        if len(received) < 11:
            return received
        x, y, z = struct.unpack(">HHH", received[4:10])
        ok = "ok" if sum(received[:10]) & 0xFF == received[10] else "wrong sum"
        print("received:", received[:11].hex(" ").upper(), "-> X=%d Y=%d Z=%d (%s)" % (x, y, z, ok), flush=True)
        received = received[11:]
    return b""


def main():
    if len(sys.argv) < 2:
        sys.exit(__doc__)
    link = sys.argv[2] if len(sys.argv) > 2 else "/dev/ttyUSB90"
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("device on", link, "->", os.ttyname(slave), flush=True)
    with open(sys.argv[1]) as f:
        steps = [script_bytes(line) for line in f]
    pending = b""
    try:
        for step in steps + [None]:
            deadline = time.time() + (step if isinstance(step, float) else 0)
            while True:
                ready, _, _ = select.select([master], [], [], max(0.0, deadline - time.time()) if step is not None else None)
                if ready:
                    pending = show(pending + os.read(master, 4096))
                elif time.time() >= deadline:
                    break
            if isinstance(step, bytes) and step:
                os.write(master, step)
                print("sent:", step.hex(" ").upper(), flush=True)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
