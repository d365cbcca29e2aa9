#!/usr/bin/env python3
"""Stand-in for the WH-GM35 DTU module, not part of DtuConfig: no module or serial port exists here.

Opens a pseudo-terminal and links it at a serial-port name that Mono lists (default /dev/ttyUSB0,
another given as the argument), then answers the AT commands that DtuConfig sends, in the shapes
that its parsers read (../shared/JOBS.md). Command mode parses each command, keeps what is set and
builds every reply from what it holds; anything it doesn't know or can't parse gets ERROR.
AT&W saves the values, AT&F restores the factory ones, AT+CFUN=1,1 restarts with the saved values
in data mode, ATO enters data mode. In data mode nothing is answered until "+++" comes on its own.
"""
import copy
import os
import signal
import sys
import time
import tty

VERSION = "GM35-STANDIN-1.0"
IMEI = "860000000000001"

FACTORY = {
    "DSCADDR": [["TCP", "dtu.example.com", "8080"], ["TCP", "backup.example.com", "9090"]],
    "DTUID": ["0", "0", ""],
    "HEARTBEAT": ["60", "0", "ping"],  # time, hex flag, data
    "ACKTIME": "10",
    "DTUPACKET": ["5", "512"],
    "RELINKTIME": "30",
    "DTUFILTER": "0",
    "UARTCFG": ["115200", "1", "0", "0", "0"],
    "CSTT": '"CMNET","",""',
    "CLIENTID": "gm35",
    "IPPORT": ["mqtt.example.com", "1883"],
    "USERPWD": ["", ""],
    "AUTOSUB": ["0", "sub", "0"],
    "WMODE": ["0", "pub", "0"],
    "CLEANSESSION": "1",
    "WILL": ["will", "offline", "0", "0"],
    "MQTTVER": "1",
}


class Refused(Exception):
    """A command that the module doesn't know or can't parse."""


def fields(text, count=None):
    """Splits a parameter list at commas outside quotes; quotes are dropped."""
    out, cur, quoted = [], "", False
    for ch in text:
        if ch == '"':
            quoted = not quoted
        elif ch == "," and not quoted:
            out.append(cur)
            cur = ""
        else:
            cur += ch
    if quoted:
        raise Refused()
    out.append(cur)
    if count is not None and len(out) != count:
        raise Refused()
    return [f.strip() for f in out]


def number(text, low=0, high=65535):
    if not text.isdigit() or not low <= int(text) <= high:
        raise Refused()
    return text


def choice(text, allowed):
    """allowed: a string of one-character choices, or a tuple of words."""
    if text not in (tuple(allowed) if isinstance(allowed, str) else allowed):
        raise Refused()
    return text


def named(text):
    if text == "":
        raise Refused()
    return text


class Module:
    def __init__(self):
        self.values = copy.deepcopy(FACTORY)
        self.saved = copy.deepcopy(FACTORY)
        self.data_mode = False

    def query(self, name):
        v = self.values
        if name == "DTUALL":
            return ['+DSCADDR: %d,"%s","%s",%s' % (i, *v["DSCADDR"][i]) for i in (0, 1)] + [
                "+DTUID:%s,%s,%s" % tuple(v["DTUID"]),
                "+KEEPALIVE:%s,%s,%s,%s,%s,%s" % (v["HEARTBEAT"][0], v["ACKTIME"], v["DTUPACKET"][0],
                                                  v["DTUPACKET"][1], v["HEARTBEAT"][1], v["HEARTBEAT"][2]),
                "+RELINKTIME:" + v["RELINKTIME"],
                "+DTUFILTER:" + v["DTUFILTER"],
                "+UARTCFG:" + ",".join(v["UARTCFG"]),
                "+CSTT:" + v["CSTT"]]
        if name == "CLIENTID":
            return ['+CLIENTID: "%s"' % v["CLIENTID"]]
        if name == "IPPORT":
            return ['+IPPORT: "%s",%s' % tuple(v["IPPORT"])]
        if name == "USERPWD":
            return ['+USERPWD: "%s","%s"' % tuple(v["USERPWD"])]
        if name in ("AUTOSUB", "WMODE"):
            return ['+%s: %s,"%s",%s' % (name, *v[name])]
        if name == "WILL":
            return ['+WILL: "%s","%s",%s,%s' % tuple(v["WILL"])]
        if name == "KEEPALIVE":
            return ["+KEEPALIVE: " + v["HEARTBEAT"][0]]
        if name in ("CLEANSESSION", "MQTTVER"):
            return ["+%s: %s" % (name, v[name])]
        raise Refused()

    def set(self, name, arg):
        v = self.values
        if name == "DSCADDR":
            n, kind, address, port = fields(arg, 4)
            v["DSCADDR"][int(choice(n, "01"))] = [choice(kind, ("TCP", "UDP")), named(address), number(port, 1)]
        elif name == "DTUID":
            parts = arg.split(",", 2)
            if len(parts) != 3:
                raise Refused()
            v["DTUID"] = [choice(parts[0], "012"), choice(parts[1], "01"), parts[2]]
        elif name == "KEEPALIVE":
            parts = arg.split(",", 2)
            if len(parts) == 1:
                v["HEARTBEAT"][0] = number(parts[0])
            elif len(parts) == 3:
                v["HEARTBEAT"] = [number(parts[0]), choice(parts[1], "01"), parts[2]]
            else:
                raise Refused()
        elif name in ("ACKTIME", "RELINKTIME"):
            v[name] = number(arg)
        elif name == "DTUPACKET":
            v["DTUPACKET"] = [number(f) for f in fields(arg, 2)]
        elif name in ("DTUFILTER", "CLEANSESSION", "MQTTVER"):
            v[name] = choice(arg, "01")
        elif name == "UARTCFG":
            baud, data, parity, stop, flow = fields(arg, 5)
            v["UARTCFG"] = [number(baud, 1, 4000000), choice(data, "01"), choice(parity, "01234"),
                            choice(stop, "01"), choice(flow, "01")]
        elif name == "CSTT":
            named(fields(arg, 3)[0])
            v["CSTT"] = arg
        elif name == "CLIENTID":
            v["CLIENTID"] = named(fields(arg, 1)[0])
        elif name == "IPPORT":
            host, port = fields(arg, 2)
            v["IPPORT"] = [named(host), number(port, 1)]
        elif name == "USERPWD":
            v["USERPWD"] = fields(arg, 2)
        elif name == "AUTOSUB":
            mode, topic, qos = fields(arg, 3)
            v["AUTOSUB"] = [choice(mode, "01"), named(topic), choice(qos, "012")]
        elif name == "WMODE":
            parts = fields(arg)
            mode = choice(parts[0], "01")
            if len(parts) == 3:
                v["WMODE"] = [mode, named(parts[1]), choice(parts[2], "012")]
            elif len(parts) == 1 and mode == "0":
                v["WMODE"][0] = mode
            else:
                raise Refused()
        elif name == "WILL":
            topic, message, qos, retain = fields(arg, 4)
            v["WILL"] = [named(topic), message, choice(qos, "012"), choice(retain, "01")]
        elif name == "PUBLISH":
            parts = fields(arg)
            if len(parts) not in (2, 3):
                raise Refused()
            named(parts[0]), number(parts[1])
            if len(parts) == 3:
                choice(parts[2], "012")
        elif name == "SUBSCRIBE":
            topic, qos = fields(arg, 2)
            named(topic), choice(qos, "012")
        elif name == "UNSUBSCRIBE":
            named(fields(arg)[0])
        elif name == "CFUN":
            choice(arg, ("1,1",))
            self.values = copy.deepcopy(self.saved)
            self.data_mode = True
        else:
            raise Refused()

    def command(self, line):
        """Returns the reply lines of one command line, OK included."""
        upper = line.upper()
        if upper == "AT":
            return []
        if upper == "ATO":
            self.data_mode = True
            return []
        if upper == "AT&W":
            self.saved = copy.deepcopy(self.values)
            return []
        if upper == "AT&F":
            self.values = copy.deepcopy(FACTORY)
            return []
        if upper == "AT+CGMR":
            return ["+CGMR: " + VERSION]
        if upper == "AT+GSN":
            return [IMEI]
        if upper in ("AT+START", "AT+STOP"):
            return []
        if not upper.startswith("AT+"):
            raise Refused()
        body = line[3:]
        if body.endswith("?"):
            return self.query(body[:-1].strip().upper())
        name, sep, arg = body.partition("=")
        if not sep:
            raise Refused()
        self.set(name.strip().upper(), arg.strip())
        return []

    def receive(self, chunk, pending):
        """Takes the bytes of one read; returns the reply bytes and what stays pending."""
        if chunk == b"+++":
            self.data_mode = False
            return b"OK\r\n", b""
        if self.data_mode:
            return b"", b""
        pending += chunk
        reply = b""
        while True:
            ends = [i for i in (pending.find(b"\r"), pending.find(b"\n")) if i >= 0]
            if not ends:
                return reply, pending
            line, pending = pending[:min(ends)].decode("latin-1").strip(), pending[min(ends) + 1:]
            if not line:
                continue
            try:
                lines = self.command(line) + ["OK"]
            except Refused:
                lines = ["ERROR"]
            reply += "".join(l + "\r\n" for l in lines).encode("latin-1")


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("GM35 stand-in on %s (%s)" % (link, os.ttyname(slave)), flush=True)
    module, pending = Module(), b""
    try:
        while True:
            reply, pending = module.receive(os.read(master, 4096), pending)
            if reply:
                # A module takes some milliseconds to answer; an answer at once could overtake
                # DtuConfig's own log line of the command it has just written.
                time.sleep(0.05)
                os.write(master, reply)
    except KeyboardInterrupt:
        pass
    finally:
        os.unlink(link)


if __name__ == "__main__":
    main()
