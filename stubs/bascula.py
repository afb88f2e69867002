#!/usr/bin/env python3
# Stand-in de la bascula (dispositivo): servidor TCP en esta maquina, puerto 1024.
# Reemplaza a la bascula real; a cada conexion envia una linea de peso y cierra.
# Uso: python3 stubs/bascula.py [ip] [peso]   (por omision 127.0.0.1 y "0012.340 kg")
import socketserver, sys

IP = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.1"
PESO = sys.argv[2] if len(sys.argv) > 2 else "0012.340 kg"

class Peso(socketserver.StreamRequestHandler):
    def handle(self):
        self.wfile.write((PESO + "\r\n").encode("ascii"))

socketserver.TCPServer.allow_reuse_address = True
with socketserver.ThreadingTCPServer((IP, 1024), Peso) as srv:
    srv.serve_forever()
