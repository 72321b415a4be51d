#!/usr/bin/env bash
# Sets up and starts the company API stand-in (stubs/CompanyApi) on this machine, as root:
# a test CA and a certificate for the API host name, trusted through the machine's CA store
# and Mono's (cert-sync), a hosts entry pointing the host name at 127.0.0.1, and the server
# on port 443 in the background. Mails of bills,sendmail go to $1 (default /tmp/company-api-mail).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
host=customers.register-vendor.example
certs=/tmp/company-api-certs
listener="$HOME/.config/.mono/httplistener"
mkdir -p "$certs" "$listener" && cd "$certs"
if [ ! -f ca.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -subj "/CN=Enterprise test CA" 2>/dev/null
fi
cp ca.crt /usr/local/share/ca-certificates/enterprise-test-ca.crt
update-ca-certificates >/dev/null 2>&1
cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null
if ! grep -q " $host" /etc/hosts; then
  [ -z "$(tail -c1 /etc/hosts)" ] || echo >> /etc/hosts
  echo "127.0.0.1 $host" >> /etc/hosts
fi

# The server's key and certificate, in the files Mono's HttpListener reads for port 443.
new_server_key() {
  openssl req -newkey rsa:2048 -nodes -keyout srv.key -out srv.csr -subj "/CN=$host" 2>/dev/null
  printf "subjectAltName=DNS:%s,DNS:localhost\n" "$host" > ext
  openssl x509 -req -in srv.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out srv.crt -days 3650 -extfile ext 2>/dev/null
  openssl x509 -in srv.crt -outform DER -out "$listener/443.cer"
  openssl rsa -in srv.key -outform PVK -pvk-none -out "$listener/443.pvk" 2>/dev/null
}
[ -f srv.crt ] && [ -f "$listener/443.pvk" ] || new_server_key

# Mono's TLS refuses some keys (seen with keys whose numbers are a byte short): a key that
# fails the handshake is made anew.
for try in 1 2 3 4 5 6 7 8; do
  # A stand-in started earlier by this script is ended by its process id.
  [ -f /tmp/company-api.pid ] && kill "$(cat /tmp/company-api.pid)" 2>/dev/null && sleep 1 || true
  nohup mono "$here/bin/Debug/CompanyApi.exe" 443 "${1:-/tmp/company-api-mail}" > /tmp/company-api.log 2>&1 &
  echo $! > /tmp/company-api.pid
  for i in $(seq 1 20); do
    curl -s --cacert ca.crt "https://$host/companies,list" >/dev/null && exit 0
    sleep 0.5
  done
  new_server_key
done
echo "company API stand-in did not start" >&2; cat /tmp/company-api.log >&2; exit 1
