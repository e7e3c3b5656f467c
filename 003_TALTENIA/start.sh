#!/usr/bin/env bash
# Starts the controller (003_TALTENIA) from a prepared server folder, on the current DISPLAY, with its
# two stand-ins: the game server (stubs/minecraft-server, built into craftbukkit.jar) and the
# membership and version site (stubs/ServerManagerSite, reached through http_proxy).
# Usage: bash 003_TALTENIA/start.sh [server folder]   (default: ~/mcs-server; SITE_PORT, default 8089)
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
srv=${1:-$HOME/mcs-server}
mkdir -p "$srv/data" "$srv/site"
srv=$(cd "$srv" && pwd)
port=${SITE_PORT:-8089}
out="$root/003_TALTENIA/src/bin/Debug/net48"

dotnet build "$root/003_TALTENIA/src/MCS.Yoneticisi3.csproj" -nologo -v q
dotnet build "$root/stubs/ServerManagerSite/ServerManagerSite.csproj" -nologo -v q
bash "$root/stubs/minecraft-server/build.sh" "$srv"

# The program beside the server jar; data files the user or the program may have changed are kept.
cp "$out"/*.exe "$out"/*.dll "$out"/*.config "$srv/"
cp "$out/data/ing.ini" "$out/data/ver.ini" "$srv/data/"
cp -n "$out/data/ram.ini" "$srv/data/"
touch "$srv/site/members.txt"
[ -s "$srv/site/version.txt" ] || head -n 1 "$srv/data/ver.ini" > "$srv/site/version.txt"

mono "$root/stubs/ServerManagerSite/bin/Debug/net48/ServerManagerSite.exe" "$port" \
    "$srv/site/members.txt" "$srv/site/version.txt" &
site=$!
trap 'kill $site 2>/dev/null' EXIT
cd "$srv"
MONO_IOMAP=all http_proxy="http://127.0.0.1:$port" mono MCS.Yoneticisi3.exe
