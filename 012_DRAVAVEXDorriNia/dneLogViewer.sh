#!/usr/bin/env bash
# Starts the log viewer dneLogViewer.exe under Mono.
# Needs the server's installation: HKLM ...\DataNature Smart Server\4.0.0.0\AppPath naming the folder whose
# Server\Info\DneSvrMngr.xml gives <FolderLog value="..."/> (the log daemon's folder, see 011's dneLogdV4.sh).
# usage: 012_DRAVAVEXDorriNia/dneLogViewer.sh [log client ID] [account] [log kind: USER_ACCESS|SYSTEM|JOB|OPERATION|FILE_ACCESS|EVENT|WEB_ACCESS] [admin true|false] [data-nature admin true|false]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$here")"
export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE="${MONO_EVENTLOG_TYPE:-local:$HOME/.dorrinia/eventlog}"
exe="$root/bin/${CONFIGURATION:-Release}/dneLogViewer.exe"
[ -f "$exe" ] || exe="$root/bin/Debug/dneLogViewer.exe"
exec mono "$exe" "$@"
