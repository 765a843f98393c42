#!/usr/bin/env bash
# Starts the log daemon dneLogdV4.exe under Mono.
# First puts its HKLM settings (Logging\TCP port and URI, Logging\IPC URI; shipped in registry/)
# where Mono keeps HKLM, then runs the daemon with a file-backed event log.
# usage: 011_DRAVAVEXDorriNia/dneLogdV4.sh "<log folder>"   (write access to /etc/mono/registry needed)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$here")"
reg="${MONO_REGISTRY_PATH:-/etc/mono/registry}"
mkdir -p "$reg"
cp -rn "$here/registry/LocalMachine" "$reg/"
export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE="${MONO_EVENTLOG_TYPE:-local:$HOME/.dorrinia/eventlog}"
exe="$root/bin/${CONFIGURATION:-Release}/dneLogdV4.exe"
[ -f "$exe" ] || exe="$root/bin/Debug/dneLogdV4.exe"
exec mono "$exe" "$@"
