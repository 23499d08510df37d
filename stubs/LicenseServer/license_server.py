#!/usr/bin/env python3
# Stand-in for the vendor's licence server, which can't be had here. It listens on 127.0.0.1 (port 8001
# unless --port is given), reads one request per connection and always refuses it.
import socket, sys

REFUSAL = b'<?xml version="1.0"?><Answer Result="Failure">No registered user</Answer>'


def main():
    port = int(sys.argv[sys.argv.index("--port") + 1]) if "--port" in sys.argv else 8001
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen(5)
    print("licence server stand-in listening on 127.0.0.1:%d" % port, flush=True)
    while True:
        conn, _ = server.accept()
        with conn:
            conn.recv(65536)
            conn.sendall(REFUSAL)


if __name__ == "__main__":
    main()
