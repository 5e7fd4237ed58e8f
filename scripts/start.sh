#!/bin/bash
# Starts a program of the tree: the database and the SQL Server stand-in first when they are not
# running (scripts/services.sh), then out/<name>.exe under Mono (the main program by default).
# Usage: bash scripts/start.sh [selmeDor.win|AnnualSalesCharts_list|Category_list|DaySalesRankings_list|Emp_list|WindowsApplication2|FenvaLia|uninst]
set -euo pipefail
cd "$(dirname "$0")/.."
name="${1:-selmeDor.win}"
[ -f "out/$name.exe" ] || dotnet build Store.sln -nologo -v:q
bash scripts/services.sh start
export MONO_IOMAP=all LANG=zh_CN.UTF-8
exec mono "out/$name.exe"
