#!/usr/bin/env bash
# Makes the Lab's HTTPS certificate in stubs/Lab/cert (git-ignored): a self-signed certificate for
# CN 127.0.0.1 with subjectAltName IP:127.0.0.1, DNS:127.0.0.1 (the name Mono checks) and
# DNS:localhost (the proxy's default URL), and its PFX (no password) in the legacy PKCS#12
# encryption that Mono reads; then has Mono trust it for the current user (cert-sync --user; it
# replaces the user's list), which lets the server client's certificate check pass.
# Idempotent: a certificate already made is kept and trusted again. The Lab reads cert/lab.pfx
# beside its assembly (Lab.csproj copies it), so run this before building.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p cert
echo '*' > cert/.gitignore
if [ ! -s cert/lab.pfx ] || ! openssl x509 -in cert/cert.pem -noout -ext subjectAltName 2>/dev/null | grep -q DNS:127.0.0.1; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 \
    -addext subjectAltName=IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost -keyout cert/key.pem -out cert/cert.pem 2>/dev/null
  openssl pkcs12 -export -in cert/cert.pem -inkey cert/key.pem -out cert/lab.pfx -passout pass: \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
fi
# cert-sync does not replace an older certificate of the same subject in the BTLS store: drop it first.
rm -f "$HOME/.config/.mono/new-certs/Trust/$(openssl x509 -noout -subject_hash -in cert/cert.pem).0"
cert-sync --quiet --user cert/cert.pem
