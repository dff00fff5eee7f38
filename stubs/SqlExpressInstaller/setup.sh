#!/usr/bin/env bash
# Starts the database setup (004_SQLSetup) as the setup program does: from its setup media folder, which the
# build fills with SQLSetup.exe, the SQL Server Express installer stand-in SQLEXPR_x86_ENU.exe, LE_Data.MDF (the
# base database script 003_LE/db/LE_Data.sql) and an empty LE_Log.LDF.
#   bash stubs/SqlExpressInstaller/setup.sh           installs the instance .\LIBRARYEXPRESS and sets the database up
#   bash stubs/SqlExpressInstaller/setup.sh /Custom   sets the database up on a server you name (needs a display)
# Without a display the window opens in Xvfb. The output and the result are printed; exit code 0 on success.
set -u
cd "$(dirname "$0")/../.."
for project in stubs/SqlServer/SqlServer.csproj 004_SQLSetup/SQLSetup.csproj; do
  out=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$out"; exit 1; }
done
cd 004_SQLSetup/bin/Debug
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono SQLSetup.exe "$@"
else
  exec xvfb-run -a mono SQLSetup.exe "$@"
fi
