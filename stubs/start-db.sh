#!/bin/bash
# Base de datos de los stand-ins: en lugar de SQL Server, un clúster PostgreSQL 15 propio (puerto 5499)
# y el stand-in TDS de stubs/SqlServer (puerto 14330). Crea el clúster la primera vez, arranca lo que
# falte, y cada vez recarga db/escolar.sql y stubs/db/demo.sql (a través del traductor del stand-in),
# así que también sirve para devolver la base al estado de los datos de demostración.
# Se ejecuta como root desde cualquier carpeta. Imprime la cadena de conexión.
set -euo pipefail
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
RAIZ="$(dirname "$STUBS")"
PUERTO_PG=5499
PUERTO=14330
BASE="${ESCOLAR_DB:-escolar}"  # otra base del mismo clúster, p. ej. para pruebas que corren a la vez
PG="Host=127.0.0.1;Port=$PUERTO_PG;Username=postgres"
DLL="$STUBS/SqlServer/bin/Release/net10.0/SqlServer.dll"
escucha() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# Clúster propio con confianza en 127.0.0.1 y orden de cadenas en español (ICU).
if ! pg_lsclusters -h | grep -q '^15 *escolar '; then
    pg_createcluster 15 escolar --port "$PUERTO_PG" --locale C.UTF-8 -- --locale-provider=icu --icu-locale=es-MX >/dev/null
    printf 'local all all trust\nhost all all 127.0.0.1/32 trust\n' > /etc/postgresql/15/escolar/pg_hba.conf
    echo "listen_addresses = '127.0.0.1'" >> /etc/postgresql/15/escolar/postgresql.conf
fi
pg_ctlcluster 15 escolar status >/dev/null 2>&1 || pg_ctlcluster 15 escolar start
until pg_isready -q -h 127.0.0.1 -p "$PUERTO_PG"; do sleep 0.2; done
psql -h 127.0.0.1 -p "$PUERTO_PG" -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$BASE'" | grep -q 1 \
    || createdb -h 127.0.0.1 -p "$PUERTO_PG" -U postgres -E UTF8 -T template0 "$BASE"

# El stand-in, si no está escuchando ya (se compila si falta o si hay que arrancarlo).
if [ ! -f "$DLL" ] || ! escucha "$PUERTO"; then
    salida="$(dotnet build "$STUBS/SqlServer/SqlServer.csproj" -c Release --nologo -v q -clp:ErrorsOnly)" || { echo "$salida" >&2; exit 1; }
fi
if ! escucha "$PUERTO"; then
    nohup dotnet "$DLL" "$PUERTO" "$PG" >"$STUBS/SqlServer/bin/sqlserver.log" 2>&1 &
    echo $! > "$STUBS/SqlServer/bin/sqlserver.pid"
    for _ in $(seq 100); do escucha "$PUERTO" && break; sleep 0.1; done
    escucha "$PUERTO" || { cat "$STUBS/SqlServer/bin/sqlserver.log" >&2; exit 1; }
fi

dotnet "$DLL" load "$PG;Database=$BASE" "$RAIZ/db/escolar.sql" "$STUBS/db/demo.sql"
echo "Data Source=127.0.0.1,$PUERTO;Initial Catalog=$BASE;User ID=sa;Password=sa;"
