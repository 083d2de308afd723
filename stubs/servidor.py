# Stand-in for the web service, plain text over HTTP: servidor.py PORT VERSION USER:PASSWORD...
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Servico(BaseHTTPRequestHandler):
    def do_POST(self):
        corpo = self.rfile.read(int(self.headers["Content-Length"])).decode()
        resposta = sys.argv[2] if self.path.endswith("/versao") else "sim" if corpo in sys.argv[3:] else "nao"
        self.send_response(200)
        self.end_headers()
        self.wfile.write(resposta.encode())


HTTPServer(("127.0.0.1", int(sys.argv[1])), Servico).serve_forever()
