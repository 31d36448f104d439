#!/bin/bash
# Installs what is missing, starts the services the tests use on 127.0.0.1 and runs all tests.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive MONO_IOMAP=all
packages="mono-devel libgdiplus xvfb xauth"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -q && apt-get install -y -q $missing
fi
tests/mail-servers.sh
xvfb-run -a dotnet test lit.sln
