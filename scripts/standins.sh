#!/bin/bash
# Starts what the tests and the examples run on, each on a free port of 127.0.0.1 with fresh data
# under $RUN_DIR, and exports where they are. Source it, then start_standins; stop_standins ends
# them.
#   SQL Server stand-in (SQL_PORT): database Online (002_DBL/sql/online.sql, 004_SolreLia/sql/online.sql
#     and the sample rows of tests/data/*/online.sql: ONLINE_ROWS, CLOUD_ROWS) and those of SQL_INIT
#     ("--init Db=script.sql ...").
#   web stand-in (WEB_PORT, WEB_ROOT), reached through http_proxy: the encrypted settings files
#     that name the Online database, and the internet check page.
#   vsftpd (FTP_PORT, FTP_ROOT): one user per FTPDetailMaster and CloudBackupFTPDetail row of Online.
#   WinRAR stand-in: registered in Mono's registry (HKCR\WinRAR\Shell\Open\Command).
free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])'; }
wait_port() { for _ in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.2; done; echo "no server on port $1" >&2; return 1; }

# The settings file the programs download: JSON naming the online database, encrypted as
# EnCryptDecrypt.CryptorEngine.Encrypt(json, true) does (Triple DES, MD5 of the key, Base64).
encrypt_settings() {
  local key; key=$(printf '%s' 'MintSync.SolnoMex.SolreLia' | md5sum | cut -c1-32)
  printf '{"mainyewmintsync":{"connstr":"%s"}}' "$1" | openssl enc -des-ede -K "$key" -nosalt -base64 -A
}

start_standins() {
  ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
  RUN_DIR="${RUN_DIR:-$(mktemp -d)}"
  mkdir -p "$RUN_DIR"
  chmod 755 "$RUN_DIR"
  STANDIN_PIDS=()
  export SQL_PORT=$(free_port) WEB_PORT=$(free_port) FTP_PORT=$(free_port)
  export WEB_ROOT="$RUN_DIR/web" FTP_ROOT="$RUN_DIR/ftp"

  sed "s/@FTPHOST@/127.0.0.1:$FTP_PORT/g" "$ROOT/tests/data/mintsync/online.sql" > "$RUN_DIR/online_rows.sql"
  sed "s/@FTPHOST@/127.0.0.1:$FTP_PORT/g" "$ROOT/tests/data/solrelia/online.sql" > "$RUN_DIR/cloud_rows.sql"
  export ONLINE_ROWS="$RUN_DIR/online_rows.sql" CLOUD_ROWS="$RUN_DIR/cloud_rows.sql"
  dotnet "$ROOT/stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll" --port "$SQL_PORT" --data "$RUN_DIR/sql" \
    --init "Online=$ROOT/002_DBL/sql/online.sql" --init "Online=$ROOT/004_SolreLia/sql/online.sql" \
    --init "Online=$ONLINE_ROWS" --init "Online=$CLOUD_ROWS" ${SQL_INIT:-} > "$RUN_DIR/sql.log" 2>&1 &
  STANDIN_PIDS+=($!)

  mkdir -p "$WEB_ROOT/config.example/sync" "$WEB_ROOT/config.example/BlendSync" "$WEB_ROOT/google.com"
  local settings; settings=$(encrypt_settings "Data Source=127.0.0.1,$SQL_PORT;Initial Catalog=Online;User ID=sa;Password=x;")
  printf '%s' "$settings" > "$WEB_ROOT/config.example/sync/settings.html"
  printf '%s' "$settings" > "$WEB_ROOT/config.example/BlendSync/prjSync.html"
  echo '<html>online</html>' > "$WEB_ROOT/google.com/index.html"
  python3 "$ROOT/stubs/WebStandIn/web_standin.py" "$WEB_PORT" "$WEB_ROOT" > "$RUN_DIR/web.log" 2>&1 &
  STANDIN_PIDS+=($!)
  export http_proxy="http://127.0.0.1:$WEB_PORT" no_proxy="127.0.0.1,localhost"

  wait_port "$SQL_PORT"
  mkdir -p "$FTP_ROOT"
  sqlite3 -separator ' ' "$RUN_DIR/sql/Online.db" "SELECT FTPUserName, FTPPwd FROM FTPDetailMaster UNION SELECT FTPUserName, FTPPwd FROM CloudBackupFTPDetail" | while read -r user pwd; do
    printf '%s\n%s\n' "$user" "$pwd"; mkdir -p "$FTP_ROOT/$user"
  done | db_load -T -t hash "$RUN_DIR/ftpusers.db"
  chown -R ftp:ftp "$FTP_ROOT"
  printf 'auth required pam_userdb.so db=%s\naccount required pam_userdb.so db=%s\n' "$RUN_DIR/ftpusers" "$RUN_DIR/ftpusers" > /etc/pam.d/vsftpd-standin
  cat > "$RUN_DIR/vsftpd.conf" <<CONF
listen=YES
listen_address=127.0.0.1
listen_port=$FTP_PORT
background=NO
anonymous_enable=NO
local_enable=YES
write_enable=YES
guest_enable=YES
guest_username=ftp
virtual_use_local_privs=YES
user_sub_token=\$USER
local_root=$FTP_ROOT/\$USER
pam_service_name=vsftpd-standin
seccomp_sandbox=NO
isolate=NO
isolate_network=NO
pasv_enable=YES
pasv_address=127.0.0.1
chroot_local_user=YES
allow_writeable_chroot=YES
secure_chroot_dir=/var/run/vsftpd/empty
local_umask=022
CONF
  mkdir -p /var/run/vsftpd/empty
  vsftpd "$RUN_DIR/vsftpd.conf" > "$RUN_DIR/ftp.log" 2>&1 &
  STANDIN_PIDS+=($!)

  export WINRAR="$ROOT/stubs/WinRar/bin/Debug/net48/winrar.exe"
  local reg=/etc/mono/registry/ClassesRoot/winrar/shell/open/command
  mkdir -p "$reg"
  printf '<values>\n<value name=""\ntype="string">&quot;%s&quot; &quot;%%1&quot;</value>\n</values>\n' "$WINRAR" > "$reg/values.xml"

  wait_port "$WEB_PORT"
  wait_port "$FTP_PORT"
}

stop_standins() {
  for p in "${STANDIN_PIDS[@]}"; do kill "$p" 2>/dev/null; done
}
