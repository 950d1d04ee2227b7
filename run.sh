#!/usr/bin/env bash
# SATProcess: bash run.sh test | bash run.sh start
set -euo pipefail
cd "$(dirname "$0")"

prepare() {
    local missing=()
    command -v mono >/dev/null || missing+=(mono-devel)
    [ -d /usr/lib/mono/4.5/Facades ] || missing+=(mono-devel)
    compgen -G "/usr/lib/libgdiplus.so*" >/dev/null || compgen -G "/usr/lib/*/libgdiplus.so*" >/dev/null || missing+=(libgdiplus)
    command -v xvfb-run >/dev/null || missing+=(xvfb)
    command -v xauth >/dev/null || missing+=(xauth)
    command -v pg_ctlcluster >/dev/null || missing+=(postgresql)
    if [ ${#missing[@]} -gt 0 ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
    fi

    # PostgreSQL takes SQL Server's place: start it, set the password, create the program's and the tests' databases.
    local version
    version=$(ls /etc/postgresql | sort -n | tail -1)
    pg_ctlcluster "$version" main status >/dev/null 2>&1 || pg_ctlcluster "$version" main start
    for _ in $(seq 1 30); do pg_isready -q -h localhost && break; sleep 1; done
    su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
    su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='satprocess'\"" | grep -q 1 \
        || su postgres -c "createdb satprocess"
    # The tests' database is made anew each run, so its tables are those of the current schema.
    local testdb=${SATPROCESS_TEST_DATABASE:-satprocess_test}
    su postgres -c "dropdb --if-exists --force $testdb && createdb $testdb"

    dotnet build SATProcess.sln -nologo -v quiet
}

# The program's own code reads and writes dates and amounts in its users' culture, Mexican Spanish (dd/MM/yyyy, "$"):
# Mono takes it from LANG, without any system locale.
case "${1:-}" in
    test)
        prepare
        runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
        set +e
        # The tests drive the forms from a thread that is not the process's main one, where Mono's X input method
        # (XIM) can crash in XFilterEvent: the tests need no input method, so it is left off.
        # Some screens (Cuadre diario) open their dialogs on threads of their own; libgdiplus and pango, which draw
        # their text, corrupt memory when two threads draw at the very same time, so the tests run on one CPU.
        cpu=$(taskset -pc $$ | sed 's/.*: //; s/[,-].*//')
        MONO_WINFORMS_XIM_STYLE=disabled LANG=es_MX.UTF-8 taskset -c "$cpu" xvfb-run -a mono "$runner" tests/SATProcess.Tests/bin/Debug/net48/SATProcess.Tests.dll -parallel none | tee "${TMPDIR:-/tmp}/satprocess-tests-$$.log"
        status=${PIPESTATUS[0]}
        set -e
        summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "${TMPDIR:-/tmp}/satprocess-tests-$$.log" | tail -1)
        read -r total errors failed skipped <<<"$(echo "$summary" | grep -Eo '[0-9]+' | tr '\n' ' ')"
        echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed, ${skipped:-0} skipped"
        exit "$status"
        ;;
    start)
        prepare
        if [ -n "${DISPLAY:-}" ]; then
            LANG=es_MX.UTF-8 mono src/bin/Debug/net48/SATProcessWinForm.exe
        else
            LANG=es_MX.UTF-8 xvfb-run -a mono src/bin/Debug/net48/SATProcessWinForm.exe
        fi
        ;;
    *)
        echo "usage: bash run.sh test|start" >&2
        exit 2
        ;;
esac
