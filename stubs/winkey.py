#!/usr/bin/env python3
"""Stand-in for a Winkey CW keyer (K1EL) on a serial port (CW keying option 3). Run on the device
end of a socat pty pair; the program opens the other end:
    socat pty,raw,echo=0,link=/tmp/cw-wk pty,raw,echo=0,link=/tmp/cw-wk-dev &
    python3 stubs/winkey.py /tmp/cw-wk-dev
Host open (0x00 0x02) -> version byte 23; takes speed (0x02 n), pot range (0x05 min range 0), mode
(0x0E n), clear (0x0A), close (0x00 0x03, ignored), text. Echoes each character once keyed at the set
speed (dit = 1.2/WPM s); status busy 0xC4 while sending, idle 0xC0 after. Each stdin line "N" sends
the pot byte 0x80 | (N - min) (the program shows "WPM = N").
"""
import os
import sys
import threading
import time
import tty

MORSE = {
    'A': '.-', 'B': '-...', 'C': '-.-.', 'D': '-..', 'E': '.', 'F': '..-.', 'G': '--.', 'H': '....',
    'I': '..', 'J': '.---', 'K': '-.-', 'L': '.-..', 'M': '--', 'N': '-.', 'O': '---', 'P': '.--.',
    'Q': '--.-', 'R': '.-.', 'S': '...', 'T': '-', 'U': '..-', 'V': '...-', 'W': '.--', 'X': '-..-',
    'Y': '-.--', 'Z': '--..', '0': '-----', '1': '.----', '2': '..---', '3': '...--', '4': '....-',
    '5': '.....', '6': '-....', '7': '--...', '8': '---..', '9': '----.', '/': '-..-.', '?': '..--..',
    '.': '.-.-.-', ',': '--..--', '=': '-...-', '-': '-....-', '+': '.-.-.',
}

fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
tty.setraw(fd)
lock = threading.Condition()
state = {'wpm': 20, 'min': 5, 'text': [], 'cleared': False}


def send(*values):
    os.write(fd, bytes(values))


def units(c):
    """Dits a character takes, with the gap after it (3, or 7 after a word)."""
    if c == ' ':
        return 4
    code = MORSE.get(c.upper(), '')
    return sum(1 if e == '.' else 3 for e in code) + len(code) - 1 + 3 if code else 0


def keyer():
    with lock:
        while True:
            while not state['text']:
                lock.wait()
            send(0xC4)
            state['cleared'] = False
            while state['text'] and not state['cleared']:
                c = state['text'][0]
                deadline = time.monotonic() + units(chr(c)) * 1.2 / state['wpm']
                while not state['cleared'] and deadline > time.monotonic():
                    lock.wait(deadline - time.monotonic())
                if not state['cleared']:
                    state['text'].pop(0)
                    send(c)
            state['text'] = []
            send(0xC0)


def pot():
    for line in sys.stdin:
        if line.strip().isdigit():
            with lock:
                send(0x80 | ((int(line) - state['min']) & 0x3F))


def admin(sub):
    if sub == 0x02:
        send(23)


threading.Thread(target=keyer, daemon=True).start()
threading.Thread(target=pot, daemon=True).start()
params = {0x00: 1, 0x02: 1, 0x05: 3, 0x0E: 1}
pending = []
while True:
    data = os.read(fd, 256)
    if not data:
        break
    for b in data:
        if pending:
            pending.append(b)
            if len(pending) > params[pending[0]]:
                cmd, args = pending[0], pending[1:]
                pending = []
                with lock:
                    if cmd == 0x00:
                        admin(args[0])
                    elif cmd == 0x02 and args[0] > 0:
                        state['wpm'] = args[0]
                    elif cmd == 0x05:
                        state['min'] = args[0]
        elif b in params:
            pending = [b]
        elif b == 0x0A:
            with lock:
                state['text'] = []
                state['cleared'] = True
                lock.notify_all()
        elif 0x20 <= b < 0x7F:
            with lock:
                state['text'].append(b)
                lock.notify_all()
