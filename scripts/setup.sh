#!/usr/bin/env bash
# Installs what the program and its stand-ins need (PostgreSQL, openssl, Node.js packages),
# starts PostgreSQL on 127.0.0.1:5432 and makes the self-signed localhost certificate.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
if ! command -v pg_ctlcluster >/dev/null || ! command -v openssl >/dev/null || ! command -v npm >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql openssl nodejs npm >/dev/null
fi
cluster=$(pg_lsclusters -h | awk 'NR==1{print $1" "$2}')
if [ -z "$cluster" ]; then pg_createcluster 15 main >/dev/null; cluster="15 main"; fi
pg_ctlcluster $cluster start 2>/dev/null || true
for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\""
mkdir -p "$root/.certs"
if [ ! -f "$root/.certs/localhost.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
    -keyout "$root/.certs/localhost.key" -out "$root/.certs/localhost.crt" 2>/dev/null
fi
(cd "$root/EvraRo.Web" && npm install --silent --no-audit --no-fund >/dev/null)
[ -f "$root/stubs/smtp/package.json" ] && (cd "$root/stubs/smtp" && npm install --silent --no-audit --no-fund >/dev/null)
true
