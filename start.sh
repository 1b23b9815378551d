#!/bin/bash
# Starts the program with one contact: ./start.sh [first last email city state company phone]
set -e
cd "$(dirname "$0")"
exe=src/bin/Debug/net48/WindowsFormsApplication1.exe
if [ ! -f "$exe" ] || [ -n "$(find src -name '*.cs' -newer "$exe")" ]; then dotnet build src; fi
[ $# -gt 0 ] || set -- Ann Lee ann.lee@example.com Springfield IL "Lee Books" 555-0101
exec mono "$exe" "$@"
