#!/usr/bin/env bash
# Builds DraraVik and starts it with the stand-ins of stubs/ (see README.md).
set -e
cd "$(dirname "$0")"
dotnet build src/DraraVik.csproj -v q -nologo
SAIDA="$PWD/src/bin/Debug/net48"
source stubs/servicos.sh "$SAIDA"
echo "Porta serial da impressora (campo Porta):  $DRARAVIK_PORTA"
echo "Captura da impressora serial:              $DRARAVIK_SERIAL_CAPTURA"
echo "Trabalhos do spooler (USB):                $DRARAVIK_SPOOL/<impressora>.prn"
echo "Display:                                   $DISPLAY"
cd "$SAIDA"
LD_PRELOAD="$DRARAVIK_SHIM" mono DraraVik.exe
