#!/usr/bin/env bash
# Starts the program on the stand-ins: ./run.sh GRUPO USUARIO [GRUPO_REAL]
set -euo pipefail
cd "$(dirname "$0")"
cadena=$(bash stubs/start-db.sh | tail -n 1)
dotnet build Alumnos_Tutorias.csproj -nologo -v q
export LANG=es_MX.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  mono bin/Debug/net48/Alumnos_Tutorias.exe "$cadena" "$@"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/Debug/net48/Alumnos_Tutorias.exe "$cadena" "$@"
fi
