#!/bin/bash
# Installs what a fresh Debian machine lacks to build and run every part: Mono 6.8 with the
# Windows Forms, Data and Management libraries, Xvfb for the windows, and vsftpd.
set -euo pipefail
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
$SUDO apt-get update
DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y --no-install-recommends \
  mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil \
  libmono-system-management4.0-cil libmono-system-web4.0-cil libmono-microsoft-csharp4.0-cil \
  xvfb xauth vsftpd db-util sqlite3 openssl python3
