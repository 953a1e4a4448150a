#!/usr/bin/env bash
# Starts the SMS gateway stand-in (https://127.0.0.1:5443), the SMTP stand-in (127.0.0.1:2525,
# mail written to .mail/) and the program on http://127.0.0.1:5000, joined to both.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
bash "$root/scripts/setup.sh"
export SSL_CERT_FILE="$root/.certs/localhost.crt"
dotnet build "$root/EvraRo.sln" -v q -nologo
Logging__LogLevel__Default=Warning Kestrel__Certificates__Default__Path="$root/.certs/localhost.crt" Kestrel__Certificates__Default__KeyPath="$root/.certs/localhost.key" \
  dotnet "$root/stubs/SmsGateway/bin/Debug/net10.0/SmsGateway.dll" --urls https://127.0.0.1:5443 &
SMTP_PORT=2525 SMTP_DIR="$root/.mail" SMTP_CERT="$root/.certs/localhost.crt" SMTP_KEY="$root/.certs/localhost.key" \
  node "$root/stubs/smtp/server.js" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
cd "$root/EvraRo.Web"
SmsGateway__Address=https://127.0.0.1:5443/soap/v1.asmx Smtp__Host=localhost Smtp__Port=2525 \
  dotnet bin/Debug/net10.0/EvraRo.Web.dll --urls http://127.0.0.1:5000
