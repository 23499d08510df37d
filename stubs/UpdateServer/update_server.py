#!/usr/bin/env python3
# Stand-in for the vendor's update server, which can't be had here. evtalio's AutoUpdate fetches the version list
# (setting UpdateUrl) and the news feed (setting AlertUrl) at every start; pointed at this machine they are
# http://127.0.0.1:8080/update/update.php and http://127.0.0.1:8080/update/alert.txt (see the README). This serves
# /update/<name> from the file <folder>/<name> on 127.0.0.1 (port 8080 unless --port is given); a file missing from
# the folder answers 404, which evtalio takes as "no online connection", as it does when this server isn't running.
#   usage: update_server.py <folder> [--port N]      (examples/ holds one folder per case)
import http.server, os, sys


def main():
    args = sys.argv[1:]
    port = 8080
    if "--port" in args:
        i = args.index("--port")
        port = int(args[i + 1])
        del args[i:i + 2]
    if len(args) != 1 or not os.path.isdir(args[0]):
        print("usage: update_server.py <folder> [--port N]", file=sys.stderr)
        return 2
    folder = os.path.abspath(args[0])

    class Handler(http.server.BaseHTTPRequestHandler):
        def do_GET(self):
            name = self.path.split("?")[0]
            rest = name[len("/update/"):]
            path = os.path.join(folder, rest)
            if not name.startswith("/update/") or "/" in rest or not os.path.isfile(path):
                self.send_error(404)
                return
            with open(path, "rb") as f:
                body = f.read()
            self.send_response(200)
            self.send_header("Content-Type", "text/plain; charset=utf-8")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("update server stand-in on http://127.0.0.1:%d/update/ serving %s" % (port, folder), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
