#!/usr/bin/env python3
"""Stand-in for a rig speaking Kenwood-style CAT (TS-2000 or the like) on its serial port. Run on a pty:
    socat pty,raw,echo=0,link=/tmp/ttyRIG EXEC:"python3 stubs/rig.py /tmp/ttyRIG.state",pty,raw,echo=0
Starts on 14.025 MHz CW; "FA;" -> "FA00014025000;", "MD;" -> "MD3;"; "FA<11 digits Hz>;" and
"MD<code>;" set (no answer); anything else -> "?;". The state file (argv[1]) holds what the rig is
on, e.g. "FA00014025000;MD3;"; tune by hand with  echo "FA00007040000;MD2;" > /tmp/ttyRIG.state
"""
import os
import select
import sys

state_path = sys.argv[1] if len(sys.argv) > 1 else None
freq, mode = 14025000, 3
written = ""


def save():
    global written
    written = "FA%011d;MD%d;" % (freq, mode)
    if state_path:
        with open(state_path, "w") as f:
            f.write(written + "\n")


def apply(cmd):
    """Carries out one command (without its ';') and returns the answer."""
    global freq, mode
    if cmd == "FA":
        return "FA%011d;" % freq
    if cmd == "MD":
        return "MD%d;" % mode
    if cmd.startswith("FA") and cmd[2:].isdigit():
        freq = int(cmd[2:])
    elif len(cmd) == 3 and cmd.startswith("MD") and cmd[2].isdigit():
        mode = int(cmd[2])
    else:
        return "?;"
    save()
    return ""


save()
received = ""
while True:
    if select.select([0], [], [], 0.1)[0]:
        data = os.read(0, 256)
        if not data:
            break
        received += data.decode("ascii", "replace")
        while ";" in received:
            cmd, received = received.split(";", 1)
            answer = apply(cmd.strip())
            if answer:
                os.write(1, answer.encode())
    if state_path:
        try:
            with open(state_path) as f:
                text = f.read().strip()
        except OSError:
            text = written
        if text != written:
            for cmd in text.split(";"):
                if cmd.strip():
                    apply(cmd.strip())
            save()
