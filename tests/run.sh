#!/bin/bash
# Builds everything and runs every test assembly in tests/out under Mono and Xvfb, with the database
# and the SQL Server stand-in started first (scripts/services.sh) and stopped afterwards.
# Prints the plain line "N passed, N failed"; exits non-zero on any failure.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all LANG=zh_CN.UTF-8
T=$(mktemp -d)

dotnet build Store.sln -c Release -nologo -v:minimal -warnaserror:MSB3822,MSB3823 -nodeReuse:false -p:UseSharedCompilation=false

# CI starts from an empty database of its own, made from database/ alone.
[ "${CI:-}" = true ] && export STORE_DB_DIR="$T/db"
started=0
if [ -f scripts/services.sh ]; then
  bash scripts/services.sh start
  started=1
fi
trap '[ $started = 1 ] && bash scripts/services.sh stop || true' EXIT

PKGS=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cp -r "$PKGS"/xunit.runner.console/2.9.3/tools/net472/. tests/out/
DLLS=()
for p in tests/*/*.Tests.csproj; do DLLS+=("tests/out/$(basename "$p" .csproj).dll"); done

rc=0
(cd tests/out && xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe "${DLLS[@]/#tests\/out\//}" -parallel none -nologo -xml "$T/xunit.xml") || rc=$?

python3 - "$T/xunit.xml" <<'PY'
import sys, xml.etree.ElementTree as E
try:
    a = E.parse(sys.argv[1]).getroot().findall('assembly')
except Exception:
    a = []
p = sum(int(x.get('passed', 0)) for x in a); f = sum(int(x.get('failed', 0)) for x in a); s = sum(int(x.get('skipped', 0)) for x in a)
print("%d passed, %d failed, %d skipped" % (p, f, s))
PY
exit $rc
