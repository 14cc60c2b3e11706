#!/usr/bin/env bash
# Installs what is missing, builds everything, starts the site with its stand-ins and runs the tests.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
"$ROOT/scripts/start.sh"
dotnet test "$ROOT/tests/ASPBankPassbook.Tests/ASPBankPassbook.Tests.csproj" -nologo
