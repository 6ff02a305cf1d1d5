#!/usr/bin/env python3
"""Stands in for a DX cluster node (telnet-style, like DX Spider) on 127.0.0.1, port argv[1]
(default 7300). Asks "login:", then "Please enter your call:"; the first answer is the call.
"DX <freq kHz> <call> <comment>" goes to every client as a "DX de <spotter>:" line (frequency ends
at column 23, call at 26, comment at 39, HHMMZ at 70). "SH/DX" lists the last spots newest first as
"<freq> <call> <d-Mon-yyyy> <HHMMZ> <comment> <<spotter>>". Any other line (a keep-alive's empty
one too) gets the prompt "<call> de STAND-IN <date> <time> >".
"""
import socket
import sys
import threading
import time

clients = []
spots = []
lock = threading.Lock()


def dx_line(spotter, freq, call, comment, hhmm):
    line = ("DX de " + spotter + ":").ljust(24 - len(freq)) + freq
    return (line.ljust(26) + call).ljust(39) + comment[:30].ljust(31) + hhmm


def send(conn, text):
    try:
        conn.sendall((text + "\r\n").encode())
    except OSError:
        pass


def serve(conn):
    f = conn.makefile("r", encoding="latin-1", newline="\n")
    send(conn, "login:")
    call = f.readline().strip().upper()
    if not call:
        send(conn, "Please enter your call:")
        call = f.readline().strip().upper()
    send(conn, "Hello " + call + ", this is the cluster stand-in")
    with lock:
        clients.append(conn)
    for raw in f:
        words = raw.split()
        if len(words) >= 3 and words[0].upper() == "DX":
            t = time.gmtime()
            freq = "%.1f" % float(words[1])
            line = dx_line(call, freq, words[2].upper(), " ".join(words[3:]), time.strftime("%H%MZ", t))
            with lock:
                spots.append((freq, words[2].upper(), t, " ".join(words[3:]), call))
                for c in clients:
                    send(c, line)
        elif words and words[0].upper() in ("SH/DX", "SHOW/DX"):
            with lock:
                for freq, dx, t, comment, spotter in reversed(spots[-10:]):
                    date = "%d-%s" % (t.tm_mday, time.strftime("%b-%Y", t))
                    send(conn, "%9s %-12s %11s %s %-30s <%s>" % (freq, dx, date, time.strftime("%H%MZ", t), comment[:30], spotter))
        else:
            send(conn, call + " de STAND-IN " + time.strftime("%d-%b-%Y %H%MZ", time.gmtime()) + " >")
    with lock:
        if conn in clients:
            clients.remove(conn)
    conn.close()


server = socket.socket()
server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
server.bind(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 7300))
server.listen()
while True:
    threading.Thread(target=serve, args=(server.accept()[0],), daemon=True).start()
