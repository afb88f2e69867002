#!/bin/sh
# Prepara y arranca el stand-in del servicio de timbrado (timbrado.py) en 127.0.0.1:443:
# genera su llave y certificado (run/, una sola vez), apunta en /etc/hosts los nombres de host que usa
# el codigo a 127.0.0.1 y pone el certificado en el almacen del sistema y de mono. Idempotente.
# Los programas (sellaTimbra33, quavoto) llegan aqui con el 4o argumento "pruebas".
set -e
D=$(cd "$(dirname "$0")" && pwd)
R=$D/run
HOSTS="pruebas.stamping.example app2.timbrado.example pruebas.stamp-service.example.stamping.example pruebas.cfdi-service.example.stamping.example"
URL=https://app2.timbrado.example/x3/saldo
mkdir -p "$R"
if [ ! -f "$R/sat.crt" ]; then
  # serie = 20 digitos ASCII, como los certificados del SAT (NoCertificadoSAT)
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Timbrado pruebas" \
    -set_serial 0x$(printf 30001000000500003416 | od -An -tx1 | tr -d ' \n') \
    -addext "subjectAltName=$(echo DNS:$HOSTS | sed 's/ /,DNS:/g')" \
    -keyout "$R/sat.key" -out "$R/sat.crt" 2>/dev/null
fi
for h in $HOSTS; do grep -q " $h\$" /etc/hosts || echo "127.0.0.1 $h" >> /etc/hosts; done
if ! cmp -s "$R/sat.crt" /usr/local/share/ca-certificates/timbrado.crt; then
  cp "$R/sat.crt" /usr/local/share/ca-certificates/timbrado.crt
  update-ca-certificates >/dev/null 2>&1
  cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null
fi
curl -s -o /dev/null $URL && exit 0
nohup /usr/bin/python3 "$D/timbrado.py" "$R" > "$R/log" 2>&1 &
for i in $(seq 50); do curl -s -o /dev/null $URL && exit 0; sleep 0.2; done
cat "$R/log"; exit 1
