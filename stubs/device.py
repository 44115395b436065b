#!/usr/bin/env python3
"""Device stand-in: plays bus devices on a pseudo-terminal in place of the real serial line.

The devices themselves are not rebuilt; each keeps the state the configurator reads and writes
(address, parameters from its library file, bus counters, firmware image) and answers frames
the way the configurator's parsers expect.

    python3 stubs/device.py LINK [--password P] [--lib DIR] [--image FILE] NAME:FIRMWARE:ADDRESS ...

LINK is the path to type into the port box; ADDRESS is decimal.
"""
import argparse
import os
import pty
import re
import select
import signal
import sys
import tty
import xml.etree.ElementTree as ET

FRAME = re.compile(r"^\$\$?([0-9A-Fa-f]{2});TPASS: ([^;]*);([^;]*);?$")


def crc16(text):
    """CRC-16/CCITT (start 0xFFFF, polynomial 0x1021) over the characters of text."""
    crc = 0xFFFF
    for ch in text.encode("ascii"):
        crc ^= ch << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else crc << 1
            crc &= 0xFFFF
    return crc


class Device:
    def __init__(self, name, firmware, address, lib, image_file):
        self.name, self.firmware, self.address = name, firmware, int(address)
        self.params, self.commands = {}, set()
        path = os.path.join(lib, "%s_%s.xml" % (name, firmware))
        if os.path.exists(path):
            root = ET.parse(path).getroot()
            for p in root.iter("Parametr"):
                self.params[p.get("ID")] = (p.text or "").strip()
            self.commands = {c.get("Name") for c in root.iter("Command")}
        self.params["0200"] = str(self.address)
        self.speed, self.busoff, self.rx, self.tx = 250, 0, 0, 0
        self.image = bytearray(b"\xff" * 256)  # the firmware it came with
        self.last_packet = -1
        self.image_file = image_file

    def param_answer(self, pid, hexaddr):
        return "@%s;Param ID %s <%s %s>" % (hexaddr, pid, pid, self.params[pid])

    def handle(self, password, expected, command):
        """One addressed frame; returns the answer line, or None when there is nothing to say."""
        self.rx += 1
        word, _, arg = command.partition(" ")
        hexaddr = "%02X" % self.address
        if password != expected:
            answer = "@%s;<ERROR: password>" % hexaddr
        elif word == "getpassport":
            answer = "<PASSPORT: %d;%d;%s;%s>" % (self.tx, self.address, self.name, self.firmware)
        elif word == "getparam" and arg in self.params:
            answer = self.param_answer(arg, hexaddr)
        elif word == "setparam" and arg.partition(" ")[0] in self.params:
            pid, _, value = arg.partition(" ")
            if pid == "0200" and not (value.isdigit() and 1 <= int(value) <= 254):
                answer = "@%s;<ERROR: address %s>" % (hexaddr, value)
            else:
                self.params[pid] = value
                answer = self.param_answer(pid, hexaddr)
                if pid == "0200":
                    self.address = int(value)
        elif word == "saveparam":
            answer = "@%s;<PARAMS SAVED %d>" % (hexaddr, len(self.params))
        elif word == "getbusstatus" and word in self.commands:
            answer = "<BUS STATUS: %d;%d;%d;%d;%d>" % (self.tx, self.speed, self.busoff, self.rx, self.tx)
        elif word == "setbusspeed" and word in self.commands and arg in ("125", "250", "500", "1000"):
            self.speed = int(arg)
            answer = "@%s;<BUS SPEED %d>" % (hexaddr, self.speed)
        elif word == "bootstatus":
            answer = "@%s;<BOOT STATUS: %s>" % (hexaddr, "FULL" if self.image else "EMPTY")
        elif word == "booterase":
            self.image, self.last_packet = bytearray(), -1
            answer = "@%s;<BOOT ERASE OK>" % hexaddr
        elif word == "bootwrite":
            answer = "@%s;<BOOT WRITE %s>" % (hexaddr, self.boot_write(arg))
        else:
            answer = "@%s;<ERROR: unknown command %s>" % (hexaddr, command)
        self.tx += 1
        return answer

    def boot_write(self, packet):
        if len(packet) != 524 or not re.fullmatch(r"[0-9A-F]+", packet):
            return "ERR format"
        number = int(packet[:8], 16)
        if crc16(packet[:520]) != int(packet[520:], 16):
            return "ERR crc %d" % number
        if number != self.last_packet + 1:
            return "ERR packet %d, expected %d" % (number, self.last_packet + 1)
        self.image[number * 256:] = bytes.fromhex(packet[8:520])
        self.last_packet = number
        if self.image_file:
            with open(self.image_file, "wb") as f:
                f.write(self.image)
        return "OK %08X" % number


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("link")
    parser.add_argument("devices", nargs="+", help="NAME:FIRMWARE:ADDRESS")
    parser.add_argument("--password", default="11111")
    parser.add_argument("--lib", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src", "lib"))
    parser.add_argument("--image", help="file that receives the firmware image the device holds")
    args = parser.parse_args()
    devices = [Device(*d.split(":"), args.lib, args.image) for d in args.devices]

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("devices on", args.link, flush=True)
    buffer = ""
    try:
        while True:
            select.select([master], [], [])
            buffer += os.read(master, 4096).decode("ascii", "replace")
            *frames, buffer = re.split(r"[\r\n]", buffer)
            for frame in filter(None, frames):
                match = FRAME.match(frame)
                if not match:
                    continue
                address, password, command = match.groups()
                for device in devices:
                    if address.upper() in ("FE", "%02X" % device.address):
                        answer = device.handle(password, args.password, command)
                        os.write(master, (answer + "\r\n").encode("ascii", "replace"))
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
