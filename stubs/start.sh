#!/usr/bin/env bash
# Starts the web API stand-in (stubs/ApiServer) and the app on the stand-in host (stubs/Host) together.
# Usage: stubs/start.sh [--reset] [SCRIPT]   --reset clears the data folder first; commands come from
# SCRIPT or standard input. Settings: ZALVITRO_API_URL, ZALVITRO_DATA_DIR (default ./data), ZALVITRO_GOOGLE_*.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RESET=0; ARGS=()
for a in "$@"; do
  case "$a" in --reset) RESET=1 ;; --keep) ;; *) ARGS+=("$(realpath "$a")") ;; esac
done
cd "$ROOT"
export ZALVITRO_API_URL="${ZALVITRO_API_URL:-http://127.0.0.1:5080}"
export ZALVITRO_DATA_DIR="$(realpath -m "${ZALVITRO_DATA_DIR:-data}")"
[ "$RESET" = 1 ] && rm -rf "$ZALVITRO_DATA_DIR"
mkdir -p "$ZALVITRO_DATA_DIR"

HOST=stubs/Host/ZalviTro.Host.csproj API=stubs/ApiServer/ZalviTro.ApiServer.csproj
BLOG="${TMPDIR:-/tmp}/zalvitro-build.log"
echo "building the API stand-in and the host..." >&2
for p in "$API" "$HOST"; do dotnet build "$p" -nologo -v q >"$BLOG" 2>&1 || { cat "$BLOG" >&2; exit 1; }; done
dll() { dotnet msbuild "$1" -nologo -getProperty:TargetPath; }

PORT="${ZALVITRO_API_URL##*:}"; PORT="${PORT%%/*}"
if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then echo "port $PORT is in use: stop that server or set ZALVITRO_API_URL" >&2; exit 1; fi
LOG="${TMPDIR:-/tmp}/zalvitro-api-$PORT.log"
dotnet "$(dll "$API")" --urls "$ZALVITRO_API_URL" >"$LOG" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true' EXIT
for _ in $(seq 150); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
  kill -0 $SERVER 2>/dev/null || { echo "the API stand-in did not start (see $LOG)" >&2; exit 1; }
  sleep 0.2
done
dotnet "$(dll "$HOST")" "${ARGS[@]}"
