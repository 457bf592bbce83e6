#!/usr/bin/env python3
"""Stands in for a Pelsario/IxnoTia panel on the other end of the serial line
(a device that cannot be had). It answers as a panel does:
  - an Execute (FT 7D, command code FC >= 2) is stored in the table and gets an ExecuteAck
    (7D 01 00); each block of a blocked message (PD {0x10+P, remaining hi, lo, length hi, lo})
    gets an ExecuteAck and the last one stores the blocks joined back into one INFO;
  - an Ask (FT 7E) gets a Response (FT 7F) with the PD and INFO of the table for its code,
    or no answer if the code is not in the table;
  - a frame whose FCS is wrong gets an ExecuteNack (7D 00 01 01);
  - Acks, Nacks and Responses from the PC get no answer.
The table starts from a data file (one code a line, hex bytes "FC : PD : INFO").
--noise FC makes every answer to command code FC leave with a wrong FCS, as line noise would.
Usage: python3 stubs/panel.py DEVICE [--data stubs/panel.dat] [--noise FC]
"""
import argparse
import os
import sys
import termios
import tty


def fcs(body):
    """FCS of FC+PD+INFO (Message.CalculateFCS: the FT byte is left out)."""
    f1, f2 = 1, 0
    for b in body:
        f1 = (f1 + b) & 0xFF
        f2 = (f2 + f1) & 0xFF
    return bytes([f1, f2])


def frame(ft, fc, pd, info=b''):
    body = bytes([fc]) + pd + info
    return bytes([ft]) + body + fcs(body)


def cut(buf):
    """Takes one whole frame off buf: (ft, fc, pd, info, fcs) or None."""
    while buf and buf[0] not in (0x7D, 0x7E, 0x7F):
        del buf[0]
    if len(buf) < 3:
        return None
    pd0 = buf[2]
    pdlen = 3 if pd0 in (5, 6) else 5 if pd0 & 0xF0 == 0x10 else 1
    if len(buf) < 2 + pdlen:
        return None
    infolen = pd0 if pdlen == 1 else (buf[pdlen] << 8) + buf[pdlen + 1]
    total = 2 + pdlen + infolen + 2
    if len(buf) < total:
        return None
    f = bytes(buf[:total])
    del buf[:total]
    return f[0], f[1], f[2:2 + pdlen], f[2 + pdlen:total - 2], f[total - 2:]


def load(path):
    table = {}
    with open(path) as f:
        for line in f:
            line = line.split('#')[0].strip()
            if line:
                fc, pd, info = (bytes.fromhex(p) for p in line.split(':'))
                table[fc[0]] = (pd, info)
    return table


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('device')
    ap.add_argument('--data', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'panel.dat'))
    ap.add_argument('--noise', type=lambda s: int(s, 0), default=None)
    args = ap.parse_args()
    table = load(args.data)
    blocks = {}
    fd = os.open(args.device, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd, termios.TCSANOW)
    print('panel stand-in ready on', args.device, flush=True)
    buf = bytearray()
    while True:
        data = os.read(fd, 4096)
        if not data:
            break
        buf += data
        while True:
            f = cut(buf)
            if f is None:
                break
            ft, fc, pd, info, check = f
            answer = None
            if fcs(bytes([fc]) + pd + info) != check:
                answer = frame(0x7D, 0x00, b'\x01', b'\x01')
            elif ft == 0x7D and fc >= 2:
                if pd[0] & 0xF0 == 0x10:
                    blocks[fc] = blocks.get(fc, b'') + info
                    if (pd[1] << 8) + pd[2] == 1:
                        whole = blocks.pop(fc)
                        p = pd[0] - 0x10
                        table[fc] = (bytes([p, len(whole) >> 8, len(whole) & 0xFF]) if p in (5, 6)
                                     else bytes([len(whole)]), whole)
                else:
                    table[fc] = (pd, info)
                answer = frame(0x7D, 0x01, b'\x00')
            elif ft == 0x7E and fc in table:
                answer = frame(0x7F, fc, *table[fc])
            if answer is not None:
                if fc == args.noise:
                    answer = answer[:-1] + bytes([answer[-1] ^ 0xFF])
                os.write(fd, answer)


if __name__ == '__main__':
    try:
        main()
    except (KeyboardInterrupt, OSError):  # stopped, or the line went away
        sys.exit(0)
