#!/bin/bash
# Builds everything and starts the program the way its users start it, with its stand-ins: the
# simulator stand-in in the background, the client in a window (on $DISPLAY, or on an Xvfb
# display :77 started here when there is none) and the experiment-server stand-in in the
# foreground: type server commands there, Ctrl-D or Ctrl-C ends everything.
set -e
cd "$(dirname "$0")/.."
dotnet build FenreNo.slnx -nologo -v q
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:${XVFB_DISPLAY:-77}
    Xvfb "$DISPLAY" -screen 0 2400x1400x24 > /dev/null 2>&1 &
    PIDS="$!"
    sleep 1
fi
mono ../../../../stubs/Simulator/bin/Debug/net48/SimulatorStandIn.exe < /dev/null > simulator.log 2>&1 &
PIDS="$PIDS $!"
mono FenreNo.exe < /dev/null > client.log 2>&1 &
PIDS="$PIDS $!"
trap 'kill $PIDS 2> /dev/null' EXIT
echo "simulator: src/bin/Debug/net48/simulator.log, client: src/bin/Debug/net48/client.log, display $DISPLAY"
mono ../../../../stubs/Server/bin/Debug/net48/ServerStandIn.exe
