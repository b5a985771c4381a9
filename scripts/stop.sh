#!/bin/bash
# Stops what scripts/start.sh started, by the process ids recorded in the run folder.
#   bash scripts/stop.sh [--run-dir .run]
cd "$(dirname "$0")/.."
RUN_DIR=.run
[ "$1" = --run-dir ] && RUN_DIR=$2
for name in nginx fastcgi standins; do
  pidfile=$RUN_DIR/$name.pid
  [ -f "$pidfile" ] || continue
  kill "$(cat "$pidfile")" 2>/dev/null
  rm -f "$pidfile"
done
exit 0
