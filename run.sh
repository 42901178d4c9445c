#!/usr/bin/env bash
# The device on this machine.
#   ./run.sh test       build everything (native stand-ins included) and run the tests (xunit.console options may follow)
#   ./run.sh landelio   start LandeLio
#   ./run.sh fmupdate   start the device's start program FMUpdate, which installs waiting CABs and starts LandeLio
# The device's folders are laid out at / (Mono's MONO_IOMAP=all maps the Windows CE paths there); the program
# shows on $DISPLAY, or on an Xvfb of its own (with a window manager) when none is set.
set -euo pipefail
cd "$(dirname "$0")"
repo=$PWD
out=${BUILD_ROOT:-$repo}
export MONO_IOMAP=all XDG_CONFIG_HOME="/Application Data" PATH="/Windows:$PATH"

bin() { if [ -n "${BUILD_ROOT:-}" ]; then echo "$BUILD_ROOT/bin/$1/Debug"; else echo "$repo/$2/bin/Debug"; fi; }
app=$(bin LandeLio LandeLio)
launcher=$(bin FMUpdate FMUpdate)

build() { dotnet build "$repo/${1:-tests/LandeLio.Tests/LandeLio.Tests.csproj}" -v q -nologo | grep -E "error|warning MSB" || true; }

device() {
	mkdir -p "/Program Files/LandeLio" "/Application Data" /FMInstall "/USB Storage" "/Storage Card" /Windows
	cp -a "$app/." "/Program Files/LandeLio/"
	ln -sfn LandeLio "/Program Files/landelio"
	ln -sf LandeLio.exe "/Program Files/LandeLio/landelio.exe"
	ln -sf LandeLio.exe.config "/Program Files/LandeLio/landelio.exe.config"
	cp -a stubs/host/. /Windows/
	mono "$(bin RegistrySeed stubs/RegistrySeed)/RegistrySeed.exe"
}

display() {
	if [ -z "${DISPLAY:-}" ]; then
		export DISPLAY=:77
		Xvfb :77 -screen 0 800x480x24 >/dev/null 2>&1 &
		sleep 1
		# A window manager, as the device has: a screen shown later comes in front and is activated. evilwm obeys no
		# activation a program asks for, so Mono can't put its modal screen back in front of it; no borders or title bars.
		[ "${1:-}" != wm ] || evilwm -bw 0 >/dev/null 2>&1 &
	fi
}

case "${1:-}" in
test)
	build
	build stubs/RegistrySeed/RegistrySeed.csproj
	display
	device
	tests=$(bin LandeLio.Tests tests/LandeLio.Tests)
	runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
	set +e
	mono "$runner" "$tests/LandeLio.Tests.dll" -noappdomain -noshadow -parallel none "${@:2}" | tee "${TMPDIR:-/tmp}/xunit.log"
	rc=${PIPESTATUS[0]}
	sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' "${TMPDIR:-/tmp}/xunit.log" | tail -1 |
		{ read -r t e f; echo "$((t - f)) passed, $((f + e)) failed"; }
	exit $rc
	;;
landelio|fmupdate)
	[ -e "$app/LandeLio.exe" ] || { build LandeLio/LandeLio.csproj; build FMUpdate/FMUpdate.csproj; build stubs/RegistrySeed/RegistrySeed.csproj; }
	display wm
	device
	rm -f /Windows/reset.request
	if [ "$1" = fmupdate ]; then mono "$launcher/FMUpdate.exe"; else mono "/Program Files/LandeLio/LandeLio.exe"; fi
	# A reset of the device (SetSystemPowerState) ends the program and leaves /Windows/reset.request:
	# the device then boots into its start program again, once every program of the device has ended.
	group=$(ps -o pgid= $$ | tr -d ' ')
	while :; do
		while pgrep -g "$group" -f "mono.*\.exe" >/dev/null; do sleep 1; done
		[ -e /Windows/reset.request ] || break
		rm -f /Windows/reset.request
		mono "$launcher/FMUpdate.exe"
	done
	;;
*)
	sed -n '2,7p' "$0"; exit 2
	;;
esac
