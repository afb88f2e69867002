# Sustituye al servicio SOAP de licencias CartaPorteSoap (metodo Timbres) que llama licencias
# por dorviVex.CartaPorteSoapClient. Siempre rechaza: cada respuesta lleva el RFC pedido y la
# licencia rechazada en Error, Estatus y Mensaje; nunca da una licencia valida.
# Uso: python3 stubs/licencias_soap.py [puerto]   (por omision 18081, el de licencias.exe.config)
import sys
import xml.etree.ElementTree as ET
from http.server import HTTPServer, BaseHTTPRequestHandler
from xml.sax.saxutils import escape

T = '{http://tempuri.org/}'


class Soap(BaseHTTPRequestHandler):
    def do_POST(self):
        cuerpo = ET.fromstring(self.rfile.read(int(self.headers.get('Content-Length', 0))))
        rfc = escape(cuerpo.findtext('.//' + T + 'rfc') or '')
        # orden de los DataMember de Datos: Fecha_Vigencia(12), Estatus(16), Mensaje(39)
        datos = ('<Datos><Error>Licencia rechazada para el RFC %s</Error><RFC>%s</RFC>'
                 '<Fecha_Vigencia></Fecha_Vigencia><Estatus>RECHAZADA</Estatus>'
                 '<Mensaje>Licencia no valida: el RFC %s no tiene licencia</Mensaje></Datos>') % (rfc, rfc, rfc)
        r = ('<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/">'
             '<s:Body><TimbresResponse xmlns="http://tempuri.org/"><TimbresResult>%s</TimbresResult>'
             '</TimbresResponse></s:Body></s:Envelope>' % datos).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(r)))
        self.end_headers()
        self.wfile.write(r)


HTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 18081), Soap).serve_forever()
