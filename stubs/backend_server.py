#!/usr/bin/env python3
"""Stand-in for the backend server, a server that commands the boards of a pool (their serial
lines and power) and can't be had here. It serves what the client's code expects of it
(shared/PROTOCOL.md): status, reservations with a console over TCP, download and power commands.
The boards are not real: a console echoes what is typed and answers Enter or Ctrl-C with the
prompt, a download counts the image's bytes, power commands only report the new state.

Usage: backend_server.py [ServerSettings.xml] [pool file]  (defaults: the program's settings file,
config/profiles/ServerSettings.xml from the folder it is started in, and backends.txt beside this
file)"""
import os
import socket
import sys
import threading
import time
import xml.etree.ElementTree as ET

HERE = os.path.dirname(os.path.abspath(__file__))


def read_settings(path):
    root = ET.parse(path).getroot()
    node = root if root.tag == 'settings' else next(root.iter('settings'))
    return {child.tag.lower(): (child.text or '') for child in node}


class Backend:
    def __init__(self, name, cls, user=None, minutes=0):
        self.name, self.cls, self.user = name, cls, user
        self.since = time.time() - minutes * 60
        self.console = None


def read_pool(path):
    pool = []
    for line in open(path):
        words = line.split('#')[0].split()
        if words:
            user = words[2] if len(words) > 2 else None
            pool.append(Backend(words[0], words[1], user, int(words[3]) if user else 0))
    return pool


def log(*words):
    print(time.strftime('%H:%M:%S'), *words, flush=True)


class Server:
    def __init__(self, settings, pool):
        self.s = settings
        self.pool = pool
        self.lock = threading.Lock()
        self.address = settings['ipaddress']
        self.host = socket.gethostname().encode('ascii')
        self.prompt = settings['prompt'].encode('ascii') + b' '
        self.commands = {settings[text]: settings[flag] for text, flag in
                         (('download', 'dl'), ('powercycle', 'pc'), ('poweroff', 'pf'), ('poweron', 'pn'))}

    def find(self, name, cls=None):
        for backend in self.pool:
            if backend.name == name and cls in (None, backend.cls):
                return backend
        return None

    def serve(self):
        udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        udp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        udp.bind((self.address, int(self.s['port'])))
        log('listening on', self.address, self.s['port'])
        while True:
            data, peer = udp.recvfrom(2048)
            if len(data) < 50 or data[0] != 67:
                log(peer, 'ignored', data)
                continue
            code = data[1]
            user, conname, cls = (data[i:i + 16].split(b'\0')[0].decode('ascii', 'replace')
                                  for i in (2, 18, 34))
            log(peer, 'request', code, 'user', user, 'connection', conname, 'class', cls)
            with self.lock:
                reply = self.answer(code, user, conname, cls)
            udp.sendto(reply, peer)

    def answer(self, code, user, conname, cls):
        if code == int(self.s['req_status']):
            return self.status(cls)
        if code == int(self.s['req_breakconnection']):
            backend = self.find(conname, cls)
            if backend:
                log('break', backend.name, 'held by', backend.user)
                self.release(backend)
            return b'C\x01'
        if code == int(self.s['req_makeconnection']) and cls in self.commands:
            flag = self.commands[cls]
            backend = self.find(conname[:-len(flag)]) if conname.endswith(flag) else None
            if backend:
                return self.listen(self.command, backend, cls)
        elif code == int(self.s['req_makeconnection']):
            backend = self.find(conname, cls)
            if backend and backend.user in (None, user):
                if backend.user is None:
                    backend.user, backend.since = user, time.time()
                self.close_console(backend)
                log('reserved', backend.name, 'for', user)
                return self.listen(self.console, backend, None)
            log('refused', conname, 'held by', backend.user if backend else 'nobody (unknown)')
        return b'C\x00'

    def status(self, cls):
        size = int(self.s['maxhostname'])
        backends = [b for b in self.pool if b.cls == cls]
        reply = b'C\x01' + self.host[:size].ljust(size, b'\0') + str(len(backends)).encode() + b'\0'
        for b in backends:
            reply += b.name.encode() + b'\0' + b.cls.encode() + b'\0'
            if b.user:
                minutes = int((time.time() - b.since) // 60)
                reply += b'\x01' + b.user.encode() + b'\0' + ('%d:%02d' % divmod(minutes, 60)).encode() + b'\0'
        return reply

    def listen(self, serve, backend, cls):
        listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        listener.bind((self.address, 0))
        listener.listen(1)
        listener.settimeout(30)
        threading.Thread(target=self.accept, args=(listener, serve, backend, cls), daemon=True).start()
        return b'C\x01' + self.host + b'\0' + str(listener.getsockname()[1]).encode() + b':'

    def accept(self, listener, serve, backend, cls):
        try:
            connection = listener.accept()[0]
        except OSError:
            log('nobody connected for', backend.name)
            return
        finally:
            listener.close()
        with connection:
            serve(connection, backend, cls)

    def console(self, connection, backend, _):
        backend.console = connection
        backslash = False
        while True:
            try:
                data = connection.recv(1024)
            except OSError:
                data = b''
            if not data:
                break
            for byte in data:
                key = bytes([byte])
                if key == b'\\' and not backslash:
                    backslash = True
                    continue
                backslash = False
                self.write(backend, b'\r\n' + self.prompt if key in (b'\r', b'\n', b'\x03') else key)
        with self.lock:
            if backend.console is connection:
                log('console of', backend.name, 'closed by the client')
                self.release(backend)

    def command(self, connection, backend, cls):
        if cls == self.s['download']:
            count = 0
            while True:
                data = connection.recv(65536)
                if not data:
                    break
                count += len(data)
            log('downloaded', count, 'bytes to', backend.name)
            self.write(backend, b'\r\nDownloaded %d bytes to %s.\r\n' % (count, backend.name.encode()))
        elif cls == self.s['powercycle']:
            connection.sendall(b'%s powered off and on again.\r\n' % backend.name.encode())
            log('powercycled', backend.name)
            self.write(backend, b'\r\nBooting %s...\r\n' % backend.name.encode())
        else:
            state = 'on' if cls == self.s['poweron'] else 'off'
            connection.sendall(b'%s is powered %s.\r\n' % (backend.name.encode(), state.encode()))
            log('powered', state, backend.name)

    def write(self, backend, data):
        console = backend.console
        if console:
            try:
                console.sendall(data)
            except OSError:
                pass

    def close_console(self, backend):
        console, backend.console = backend.console, None
        if console:
            try:
                console.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass

    def release(self, backend):
        backend.user = None
        self.close_console(backend)


if __name__ == '__main__':
    settings_path = sys.argv[1] if len(sys.argv) > 1 else os.path.join('config', 'profiles', 'ServerSettings.xml')
    pool_path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, 'backends.txt')
    Server(read_settings(settings_path), read_pool(pool_path)).serve()
