#!/bin/sh
# Builds the stand-in game server (StandInServer.java, not a game) into <outdir>/craftbukkit.jar.
set -e
out=${1:?usage: build.sh <outdir>}
here=$(cd "$(dirname "$0")" && pwd)
classes=$(mktemp -d)
trap 'rm -rf "$classes"' EXIT
javac --release 17 -encoding UTF-8 -d "$classes" "$here"/*.java
mkdir -p "$out"
jar --create --file "$out/craftbukkit.jar" --main-class StandInServer -C "$classes" .
