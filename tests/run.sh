#!/usr/bin/env bash
# Builds the program and its tests on a clean checkout and runs the tests under Mono and Xvfb,
# installing them first when they are missing.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
bash stubs/eimza-kart.sh
dotnet build tests/draleVio.Tests.csproj -nologo -v q
paketler=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cikti=$(mktemp)
set +e
MONO_IOMAP=all xvfb-run -a mono "$paketler/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/draleVio.Tests.dll | tee "$cikti"
sonuc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: [0-9]*, Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3/p' "$cikti" | tail -n 1 |
	while read -r toplam hatali atlanan; do echo "$((toplam - hatali - atlanan)) passed, $hatali failed, $atlanan skipped"; done
rm -f "$cikti"
exit "$sonuc"
