#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, starts the stand-in database and runs the tests
# under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/start-db.sh
dotnet build tests/Alumnos_Tutorias.Tests/Alumnos_Tutorias.Tests.csproj -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export LANG=es_MX.UTF-8 MONO_IOMAP=all
salida=$(mktemp)
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/Alumnos_Tutorias.Tests/bin/Debug/net48/Alumnos_Tutorias.Tests.dll -parallel none -noshadow "$@" | tee "$salida" || status=$?
# The runner's totals as the plain closing line: N passed, N failed, N skipped.
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$salida" | tail -n 1 |
  awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
rm -f "$salida"
exit $status
