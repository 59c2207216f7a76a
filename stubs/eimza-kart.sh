#!/usr/bin/env bash
# Stand-in for the doctor's e-signature card (a device that cannot be had here). It makes a
# self-signed RSA certificate for a test physician and loads it, with its private key, into
# Mono's personal store of the current user, where FrmImzala looks for the card's certificates.
# Running it again does no harm: a certificate that is already there is left as it is.
set -euo pipefail
PIN=1234
CN="TEST HEKIM 99999999990"
if certmgr -list -c My | grep "$CN" >/dev/null; then
	exit 0
fi
dir=$(mktemp -d)
trap 'rm -rf "$dir"' EXIT
openssl req -x509 -newkey rsa:2048 -sha256 -nodes -days 3650 -subj "/CN=$CN/serialNumber=99999999990" \
	-keyout "$dir/kart.key" -out "$dir/kart.crt" 2>/dev/null
openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout "pass:$PIN" -inkey "$dir/kart.key" -in "$dir/kart.crt" -out "$dir/kart.pfx"
certmgr -add -c -p "$PIN" My "$dir/kart.pfx" >/dev/null
certmgr -importKey -c -p "$PIN" My "$dir/kart.pfx" >/dev/null
