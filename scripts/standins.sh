#!/bin/bash
# Starts the stand-ins that the tests and the examples run on, each on a free port of 127.0.0.1,
# with fresh data under $RUN_DIR, and exports where they are (SQL_PORT). Source it; stop_standins
# ends them. Extra arguments for the SQL Server stand-in (such as --init Db=script.sql) go in
# SQL_INIT.
free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])'; }
wait_port() { for _ in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.2; done; echo "no server on port $1" >&2; return 1; }

start_standins() {
  ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
  RUN_DIR="${RUN_DIR:-$(mktemp -d)}"
  mkdir -p "$RUN_DIR"
  STANDIN_PIDS=()
  export SQL_PORT=$(free_port)
  dotnet "$ROOT/stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll" --port "$SQL_PORT" --data "$RUN_DIR/sql" ${SQL_INIT:-} > "$RUN_DIR/sql.log" 2>&1 &
  STANDIN_PIDS+=($!)
  wait_port "$SQL_PORT"
}

stop_standins() {
  for p in "${STANDIN_PIDS[@]}"; do kill "$p" 2>/dev/null; done
}
