#!/usr/bin/env bash
# Starts the server dneSvcV4.exe under Mono as a service (mono-service).
# Lays out the server folder the code expects (HKLM AppPath -> <data>; <data>/Server holds the programs,
# <data>/Server/Info/DneSvrMngr.xml the system file), puts the HKLM settings in place (011's logging
# settings, the sample users' passwords admin/admin and user1/user1 from registry/, AppPath), then runs the
# service in the foreground with a file-backed event log. It starts the log daemon dneLogdV4.exe itself.
# Loading the users builds a Windows Forms TreeView (019 LoadSecurity), so without a DISPLAY it runs under Xvfb
# (-noreset: a connection that meets the X server's reset after an earlier client left cannot open the display).
# usage: 018_DRAVAVEXDorriNia/dneSvcV4.sh [<data folder>] &    (default $HOME/.dorrinia/server)
#        stop: kill "$(cat <data folder>/dneSvcV4.lock)"        (write access to /etc/mono/registry needed)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$here")"
data="$(mkdir -p "${1:-$HOME/.dorrinia/server}" && cd "${1:-$HOME/.dorrinia/server}" && pwd)"
bin="$root/bin/${CONFIGURATION:-Debug}"
reg="${MONO_REGISTRY_PATH:-/etc/mono/registry}"
mkdir -p "$reg"
cp -rn "$root/011_DRAVAVEXDorriNia/registry/LocalMachine" "$reg/"
cp -rn "$here/registry/LocalMachine" "$reg/"
key="$reg/LocalMachine/software/fenterex/datanature smart server/4.0.0.0"
printf '<values>\n<value name="AppPath"\ntype="string">%s</value>\n</values>\n' "$data" > "$key/values.xml"
mkdir -p "$data/Server/Info"
for f in "$bin"/*; do [ -f "$f" ] && ln -sfn "$f" "$data/Server/"; done
mkdir -p "$data"/{Data,Theme,DataNature,Excel,PDF,SPX,CLE,Web,WebReport}
[ -f "$data/Server/Info/DneSvrMngr.xml" ] || sed "s|@DATA@|$data|g" "$here/server/DneSvrMngr.xml" > "$data/Server/Info/DneSvrMngr.xml"
export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE="${MONO_EVENTLOG_TYPE:-local:$HOME/.dorrinia/eventlog}"
xvfb=(); [ -n "${DISPLAY:-}" ] || xvfb=(xvfb-run -a -s "-screen 0 1280x1024x24 -noreset")
exec "${xvfb[@]}" mono-service --no-daemon -l:"$data/dneSvcV4.lock" -d:"$data/Server" -m:dneSvcV4 "$data/Server/dneSvcV4.exe"
