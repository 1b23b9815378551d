#!/bin/bash
# Starts the program with one contact: ./start.sh [first last email city state company phone]
# It first starts the services' stand-in (stubs/server.py) on $STUB_PORT (default 8443)
# if it isn't running, trusts its certificate and writes the registry settings that point at it.
set -e
cd "$(dirname "$0")"
port=${STUB_PORT:-8443}
if ! (: </dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    python3 stubs/server.py "$port" >stubs/server.log 2>&1 &
    for i in $(seq 50); do (: </dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
fi
cert-sync --user stubs/cert.pem >/dev/null
python3 - "$port" <<'PY'
import json, os, sys
from xml.sax.saxutils import escape, quoteattr
account = json.load(open("stubs/data.json"))["account"]
host = "localhost:" + sys.argv[1]
values = {"SiteID": account["user"], "PWD": account["password"], "MLID": account["mlid"], "FieldID": "30",
          "ApiHost": host, "WebSite": host}
key = os.path.expanduser("~/.mono/registry/CurrentUser/software/jalvilin")
os.makedirs(key, exist_ok=True)
with open(os.path.join(key, "values.xml"), "w") as f:
    f.write("<values>\n" + "".join('<value name=%s type="string">%s</value>\n' % (quoteattr(n), escape(v))
                                   for n, v in values.items()) + "</values>\n")
PY
exe=src/bin/Debug/net48/WindowsFormsApplication1.exe
if [ ! -f "$exe" ] || [ -n "$(find src -name '*.cs' -newer "$exe")" ]; then dotnet build src; fi
[ $# -gt 0 ] || set -- Ann Lee ann.lee@example.com Springfield IL "Lee Books" 555-0101
exec mono "$exe" "$@"
