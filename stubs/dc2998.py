#!/usr/bin/env python3
"""Stand-in for the DC2998 demo board (a device these machines lack).

It opens a pseudo-terminal, links its other end at --link (Mono lists /dev/ttyUSB* as serial
ports) and answers the board's serial protocol from a board state file (--state): register
words, one ADC reading per port for scan mode, the PHYs on the SMI bus and the PD on each port.
Writes from the host change that state. With --dc590 it speaks the DC590 command set instead.
Standard library only.
"""
import argparse
import json
import os
import pty
import select
import signal
import sys
import time
import tty

SOF = bytes([0xAA, 0xAB, 0xAC, 0xAD, 0xAE])
EOF = bytes([0xBA, 0xBB, 0xBC, 0xBD, 0xBE])
# what the board's firmware polls in scan mode: start address and length in words
POLL_BLOCKS = [(0x01, 11), (0x10, 7), (0x20, 8), (0x30, 8), (0x40, 8), (0x50, 8)]
GADCCFG, GADCDAT = 0x0A, 0x0B  # gadccfg: gadc_sample_mode bits 5-4, gadc_sel bits 3-0
PASS_INTERVAL = 0.05


def number(value):
    return int(value, 0) if isinstance(value, str) else value


def pec(data, seed):
    """CRC-8, x^8 + x^2 + x + 1, most significant bit first."""
    for bit in range(7, -1, -1):
        inv = ((data >> bit) & 1) ^ ((seed >> 7) & 1)
        seed = ((seed << 1) & 0xFF) ^ (0x07 if inv else 0)
    return seed


class Board:
    def __init__(self, state, fd):
        self.fd = fd
        self.name = state["board"]
        self.product = state["product"]
        self.firmware = state["firmware"]
        self.registers = {number(a): number(v) for a, v in state["registers"].items()}
        self.adc = [number(v) for v in state["adc"]]
        self.phys = state["phys"]
        for phy in self.phys:
            phy["c22"] = {number(r): number(v) for r, v in phy.get("c22", {}).items()}
            phy["c45"] = {(number(d), number(r)): number(v)
                          for d, regs in phy.get("c45", {}).items() for r, v in regs.items()}
        self.pds = {int(p): {k: number(v) for k, v in pd.items()} for p, pd in state["pds"].items()}
        self.auto_pin_drive = number(state.get("auto_pin_drive", 0))
        self.scanning = False
        self.adc_port = 0
        self.buffer = b""

    def send(self, descriptor, payload=b""):
        # the board's descriptor field is four bytes: three letters and one the host drops
        os.write(self.fd, SOF + descriptor.encode() + b"\0" + bytes([len(payload)]) + bytes(payload) + EOF)

    def phy(self, port, address):
        for phy in self.phys:
            if phy["port"] == port and phy["address"] == address:
                return phy
        return None

    def word(self, value):
        return [value >> 8 & 0xFF, value & 0xFF]

    def receive(self, data):
        self.buffer += data
        while True:
            start = self.buffer.find(SOF)
            if start < 0 or len(self.buffer) < start + 9:
                return
            length = self.buffer[start + 8]
            end = start + 9 + length
            if len(self.buffer) < end + len(EOF):
                return
            descriptor = self.buffer[start + 5:start + 8].decode("ascii", "replace")
            payload = self.buffer[start + 9:end]
            self.buffer = self.buffer[end + len(EOF):]
            self.command(descriptor, payload)

    def command(self, descriptor, p):
        if descriptor == "tsc":
            self.send("tsc", p)
            self.send("tsc", "\n".join(filter(None, (self.name, self.product))).encode())  # no product: no newline
        elif descriptor == "fwv":
            self.send("fwv", self.firmware.encode())
        elif descriptor == "rdy":
            self.send("rdy", p)
        elif descriptor == "rdr":
            self.send("drv", self.read_block(p[0], p[1] // 2))
        elif descriptor == "wdr":
            self.registers[p[0]] = p[1] << 8 | p[2]
        elif descriptor == "wdb":
            mask, value = p[1] << 8 | p[2], p[3] << 8 | p[4]
            self.registers[p[0]] = self.registers.get(p[0], 0) & ~mask | value & mask
        elif descriptor == "esm":
            self.scanning = p[0] != 0
        elif descriptor == "sap":
            self.auto_pin_drive = p[0]
            self.send("aps", [self.auto_pin_drive])
        elif descriptor == "smi":
            phy = self.phy(p[0], p[1])
            if len(p) == 5:
                if phy:
                    phy["c22"][p[2]] = p[3] << 8 | p[4]
            else:
                value = phy["c22"].get(p[2], 0) if phy else 0xFFFF
                self.send("smi", list(p[:3]) + self.word(value))
        elif descriptor == "c45":
            phy = self.phy(p[0], p[1])
            key = (p[2], p[3] << 8 | p[4])
            if p[5] == 1:
                if phy:
                    phy["c45"][key] = p[6] << 8 | p[7]
            else:
                value = phy["c45"].get(key, 0) if phy else 0xFFFF
                self.send("c45", list(p[:5]) + self.word(value))
        elif descriptor == "cfg":
            if p[1] != 0:
                self.sccp_report(p[0], 0xAA)
        elif descriptor == "cls":
            pd = self.pds.get(p[0])
            if len(p) == 4:
                if pd:
                    pd["%02X" % p[1]] = p[2] << 8 | p[3]
            else:
                self.sccp_report(p[0], p[1])
        else:
            self.send("err", b"?")

    def sccp_report(self, port, cmd):
        pd = self.pds.get(port)
        if pd is None:
            self.send("cls", [port, 0x99] + list(b"npd"))
            return
        value = pd.get("%02X" % cmd, 0)
        self.send("cls", [port, cmd, value & 0xFF, value >> 8, 0, pd["result"], pd["detection"]])

    def read_block(self, address, count):
        payload = [address]
        for a in range(address, address + count):
            payload += self.word(self.registers.get(a, 0))
        return payload

    def scan_pass(self):
        # point the global ADC at the next port, then send the poll blocks and "rrm"
        self.registers[GADCCFG] = 2 << 4 | (4 + 2 * self.adc_port)
        self.registers[GADCDAT] = self.adc[self.adc_port]
        self.adc_port = (self.adc_port + 1) % len(self.adc)
        for address, count in POLL_BLOCKS:
            self.send("drv", self.read_block(address, count))
        self.send("rrm")


class DC590Board(Board):
    """The DC590 ASCII command set: x starts, S sends a hex byte, R reads one, X stops."""

    def receive(self, data):
        self.buffer += data
        while self.buffer:
            if self.buffer[:1] == b"x":
                stop = self.buffer.find(b"X")
                if stop < 0:
                    return
                self.transaction(self.buffer[1:stop].decode("ascii"))
                self.buffer = self.buffer[stop + 1:]
            else:
                self.buffer = self.buffer[1:]

    def transaction(self, text):
        sent = [int(text[i + 1:i + 3], 16) for i in range(len(text)) if text[i] == "S"]
        address = sent[0] >> 1
        if sent[0] & 1:
            value = self.registers.get(address, 0)
            check = pec(value & 0xFF, pec(value >> 8, 0xAA))
            os.write(self.fd, ("%02X%02X%02X" % (value >> 8, value & 0xFF, check)).encode())
        else:
            self.registers[address] = sent[2] << 8 | sent[3]


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--link", default="/dev/ttyUSB0")
    parser.add_argument("--state", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "dc2998.json"))
    parser.add_argument("--dc590", action="store_true")
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    with open(args.state) as f:
        board = (DC590Board if args.dc590 else Board)(json.load(f), master)
    print("DC2998 stand-in on " + args.link, flush=True)
    try:
        next_pass = time.monotonic()
        while True:
            ready, _, _ = select.select([master], [], [], PASS_INTERVAL)
            if ready:
                board.receive(os.read(master, 4096))
            if board.scanning and time.monotonic() >= next_pass:
                board.scan_pass()
                next_pass = time.monotonic() + PASS_INTERVAL
    finally:
        if os.path.islink(args.link):
            os.remove(args.link)


if __name__ == "__main__":
    main()
