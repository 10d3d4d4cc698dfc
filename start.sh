#!/bin/bash
# Installs what is missing, loads the database, builds and serves the site; run as root, again to restart it.
set -e
cd "$(dirname "$0")"
root=$PWD/WebApplication/src
pkgs="mono-devel postgresql mono-fastcgi-server4 nginx-light curl"
dpkg -s $pkgs >/dev/null 2>&1 || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs; }
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
sql() { su postgres -c "psql -tAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'shippers'")" = 1 ] || sql "CREATE ROLE shippers LOGIN PASSWORD 'shippers'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'shippers'")" = 1 ] || sql "CREATE DATABASE shippers OWNER shippers"
PGPASSWORD=shippers psql -h 127.0.0.1 -U shippers -d shippers -q -f BLL/schema.sql
dotnet build WebApplication
pkill -f fastcgi-mono-server4 && sleep 2 || true
pkill -f "nginx -c /tmp/shippers-nginx.conf" || true
cat > /tmp/shippers-nginx.conf <<CONF
events {}
pid /tmp/shippers-nginx.pid;
http { server { listen 127.0.0.1:8080; root $root; location / {
    include /etc/nginx/fastcgi_params;
    fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    fastcgi_param PATH_INFO "";
    fastcgi_pass 127.0.0.1:9000;
} } }
CONF
setsid fastcgi-mono-server4 /applications=/:$root /socket=tcp:127.0.0.1:9000 > /tmp/shippers-fastcgi.log 2>&1 < /dev/null &
nginx -c /tmp/shippers-nginx.conf
url=http://127.0.0.1:8080/WebApplication/WebForm1.aspx
for i in $(seq 60); do curl -sf -o /dev/null $url && break; sleep 2; done
echo $url
