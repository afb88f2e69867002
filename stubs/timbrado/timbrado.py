#!/usr/bin/env python3
# Stand-in del servicio de timbrado (PAC): reemplaza a https://HOST/timbre/timbrarV5.aspx (cte_tim5.T5)
# y a los /x3/... de wsV5.host (lib_wsV5.wsV5, H5). Timbra de verdad: TimbreFiscalDigital 1.1 (1.0 en Retenciones y CFDI 3.2) con UUID
# nuevo y SelloSAT RSA-SHA256 con su propia llave (openssl). Guarda en memoria los documentos por UUID
# y el saldo por usuario (usuarios.txt). No envia correos. Lo prepara y arranca start.sh.
# Uso: python3 timbrado.py DIR   (DIR con sat.key y sat.crt; escucha en 127.0.0.1:443)
import base64, datetime, decimal, http.server, os, re, ssl, subprocess, sys, threading, uuid
import xml.etree.ElementTree as ET
from urllib.parse import urlsplit, parse_qs

KEY, CRT = sys.argv[1] + "/sat.key", sys.argv[1] + "/sat.crt"
# NoCertificadoSAT: el numero de serie del certificado, en digitos ASCII como los del SAT
NOCERT = bytes.fromhex(subprocess.run(["openssl", "x509", "-noout", "-serial", "-in", CRT],
                                      capture_output=True, text=True).stdout.split("=")[1]).decode()
RFC_PAC = "AAA010101AAA"
USUARIOS = {}  # USUARIO -> [password, saldo]
for l in open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "usuarios.txt")):
    if l.strip() and l[0] != "#":
        u, p, s = l.strip().split("|")
        USUARIOS[u.upper()] = [p, int(s)]
DOCS = {}  # UUID -> datos del documento timbrado
LOCK = threading.Lock()

def rfc(raiz, nodo):
    for e in raiz.iter():
        if e.tag.endswith("}" + nodo):
            for x in e.iter():
                for k, v in x.attrib.items():
                    if k.lower().startswith("rfc"): return v
    return ""

def lee(xml):
    try: raiz = ET.fromstring(xml)
    except ET.ParseError: return None, {}
    return raiz, {k.lower(): v for k, v in raiz.attrib.items()}

def timbra(usr, xml):
    raiz, a = lee(xml)
    nodo = raiz.tag.split("}")[-1] if raiz is not None else ""
    p = {"Comprobante": "cfdi", "Retenciones": "retenciones"}.get(nodo)
    if not p: return "301", "301 XML mal formado", {}
    if not a.get("sello"): return "302", "302 Sello mal formado", {}
    if USUARIOS[usr][1] <= 0: return "703", "703 Sin saldo de timbres", {}
    u = str(uuid.uuid4()).upper()
    fecha = datetime.datetime.now().strftime("%Y-%m-%dT%H:%M:%S")
    t10 = p == "retenciones" or a.get("version") == "3.2"  # Retenciones 1.0 y CFDI 3.2: TimbreFiscalDigital 1.0 (RSA-SHA1)
    if t10:
        cadena = "||1.0|%s|%s|%s|%s||" % (u, fecha, a["sello"], NOCERT)
    else:
        cadena = "||1.1|%s|%s|%s|%s|%s||" % (u, fecha, RFC_PAC, a["sello"], NOCERT)
    firma = subprocess.run(["openssl", "dgst", "-sha1" if t10 else "-sha256", "-sign", KEY], input=cadena.encode(),
                           capture_output=True, check=True).stdout
    tfd = ('<tfd:TimbreFiscalDigital xmlns:tfd="http://www.sat.gob.mx/TimbreFiscalDigital" '
           'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xsi:schemaLocation="http://www.sat.gob.mx/TimbreFiscalDigital '
           'http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd" Version="1.1" '
           'UUID="%s" FechaTimbrado="%s" RfcProvCertif="%s" SelloCFD="%s" NoCertificadoSAT="%s" SelloSAT="%s"/>'
           % (u, fecha, RFC_PAC, a["sello"], NOCERT, base64.b64encode(firma).decode()))
    if t10:
        tfd = ('<tfd:TimbreFiscalDigital xmlns:tfd="http://www.sat.gob.mx/TimbreFiscalDigital" '
               'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xsi:schemaLocation="http://www.sat.gob.mx/TimbreFiscalDigital '
               'http://www.sat.gob.mx/sitio_internet/TimbreFiscalDigital/TimbreFiscalDigital.xsd" version="1.0" '
               'UUID="%s" FechaTimbrado="%s" selloCFD="%s" noCertificadoSAT="%s" selloSAT="%s"/>'
               % (u, fecha, a["sello"], NOCERT, base64.b64encode(firma).decode()))
    txt = re.sub("<%s:Complemento\\s*/>" % p, "", xml.decode("utf-8-sig"))
    if "</%s:Complemento>" % p in txt:
        txt = txt.replace("</%s:Complemento>" % p, tfd + "</%s:Complemento>" % p, 1)
    else:
        txt = txt.replace("</%s:%s>" % (p, nodo), "<%s:Complemento>%s</%s:Complemento></%s:%s>" % (p, tfd, p, p, nodo))
    USUARIOS[usr][1] -= 1
    DOCS[u] = dict(usr=usr, rfc=rfc(raiz, "Emisor"), rfcr=rfc(raiz, "Receptor"), serie=a.get("serie", ""),
                   folio=a.get("folio", ""), total=a.get("total", "0"), fecha=a.get("fecha", ""), sello=a["sello"], xml=txt)
    return "000", txt, {"uuid": u}

def x3(ruta, usr, d, cuerpo):
    docs = [(k, v) for k, v in DOCS.items() if v["usr"] == usr]
    if ruta == "saldo":
        return "000", str(USUARIOS[usr][1]), {}
    if ruta == "getUuid":
        raiz, a = lee(cuerpo)
        if raiz is None: return "301", "301 XML mal formado", {}
        for k, v in docs:
            if v["sello"] == a.get("sello"): return "000", k, {"rfc": v["rfc"], "uuid": k}
        return "796", "796 UUID no encontrado", {}
    if ruta in ("getTodo", "emailUuid"):
        v = dict(docs).get(d.get("UUID"))
        if not v or d.get("RFCE", d.get("RFC", "")) not in ("", v["rfc"]) or d.get("RFCR", v["rfcr"]) != v["rfcr"]:
            return "796", "796 UUID no encontrado", {}
        if ruta == "emailUuid": return "000", d.get("UUID"), {}
        if d.get("ARCH") != "XML": return "795", "795 UUID sin acuse de cancelacion", {}
        return "000", v["xml"], {}
    if ruta == "getCfdiPorDatos":
        for k, v in docs:
            if ((v["rfc"], v["serie"], v["folio"], v["rfcr"], v["fecha"][:10]) ==
                    (d.get("RFC2"), d.get("SERI"), d.get("FOLI"), d.get("RFC3"), d.get("FECH")) and
                    decimal.Decimal(v["total"]) == decimal.Decimal(d.get("TOTA", "0").replace(",", "."))):
                return "000", v["xml"], {}
        return "796", "796 CFDI no encontrado", {}
    if ruta == "pedirCfdis":
        n = sum(1 for k, v in docs if v["rfc"] == d.get("RFCE") and d.get("INIC", "") <= v["fecha"][:10] <= d.get("TERM", ""))
        return "000", "%d CFDIs" % n, {}
    if ruta == "altaEmpresa":
        r = d.get("rfc_contribuyente", "").upper()
        if r in USUARIOS: return "052", "052 Empresa ya registrada", {}
        USUARIOS[r] = [d.get("pwd_asignado", ""), 0]
        return "000", "000 Empresa Grabada", {}
    if ruta == "altaTimbres":
        r, n = d.get("rfc_recibir", "").upper(), int(d.get("num_timbres", "0"))
        if r not in USUARIOS: return "053", "053 RFC no registrado", {}
        if USUARIOS[usr][1] < n: return "703", "703 Sin saldo de timbres", {}
        USUARIOS[usr][1] -= n
        USUARIOS[r][1] += n
        return "000", "000 Timbres asignados", {}
    return None

class Timbrado(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        cuerpo = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        url = urlsplit(self.path)
        # parametros: query (saldo, getUuid), lineas CLAVE=valor o separadas por | (los demas /x3)
        d = dict(l.split("=", 1) for l in re.split("[\n|]", cuerpo.decode("utf-8", "replace")) if "=" in l)
        d.update((k, v[0]) for k, v in parse_qs(url.query).items())
        if url.path == "/timbre/timbrarV5.aspx":
            usr, pwd = self.headers.get("usrws", ""), self.headers.get("pwdws", "")
        else:
            usr = next((d[k] for k in ("usr", "USRW", "RFC1", "USR", "usr_ws") if k in d), "")
            pwd = next((d[k] for k in ("pwd", "PWDW", "PWD", "pwd_ws") if k in d), "")
        usr = usr.upper()
        with LOCK:
            if usr not in USUARIOS: r = ("701", "701 Error Usuario/Password Invalido", {})
            elif USUARIOS[usr][0] != pwd: r = ("702", "702 Error usuario/password invalido", {})
            elif url.path == "/timbre/timbrarV5.aspx": r = timbra(usr, cuerpo)
            elif url.path.startswith("/x3/"): r = x3(url.path[4:], usr, d, cuerpo)
            else: r = None
            if r is None:
                self.send_error(404)
                return
            codigo, texto, hdr = r
            if url.path == "/timbre/timbrarV5.aspx":
                hdr["saldo"] = USUARIOS[usr][1]
                if codigo != "000": hdr["errmsg"], texto = texto, ""
        b = texto.encode("utf-8")
        self.send_response(200)
        for k, v in dict(hdr, codigo=codigo).items(): self.send_header(k, str(v))
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(b)))
        self.end_headers()
        self.wfile.write(b)

    do_GET = do_POST

ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
ctx.load_cert_chain(CRT, KEY)
srv = http.server.ThreadingHTTPServer(("127.0.0.1", 443), Timbrado)
srv.socket = ctx.wrap_socket(srv.socket, server_side=True)
srv.serve_forever()
