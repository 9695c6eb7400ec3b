#!/usr/bin/env bash
# Starts the site at http://127.0.0.1:8080/ after the build (see README): creates each App_Data database that
# is missing from its SQL file, then the mail server (aiosmtpd, on the port that Web.config names),
# fastcgi-mono-server4 and nginx, all on 127.0.0.1. Ctrl-C (or SIGTERM) stops them all.
# SITE_ROOT, SITE_PORT, FASTCGI_PORT and STATE_DIR let a second instance run beside the first.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "${SITE_ROOT:-$here/src}" && pwd)
port=${SITE_PORT:-8080}
fcgi=${FASTCGI_PORT:-9000}
state=${STATE_DIR:-$here/run}
smtp=$(sed -n 's/.*<network host="127.0.0.1" port="\([0-9]*\)".*/\1/p' "$root/Web.config")
mkdir -p "$state/mail/tmp" "$state/mail/new" "$state/mail/cur" "$state/nginx"

for sql in "$root"/App_Data/*.sql; do
  [ -f "${sql%.sql}.sdf" ] || sqlite3 "${sql%.sql}.sdf" < "$sql"
done

cat > "$state/nginx/nginx.conf" <<CONF
daemon off;
pid $state/nginx/nginx.pid;
events {}
http {
  access_log off;
  client_body_temp_path $state/nginx/body;
  fastcgi_temp_path $state/nginx/fastcgi;
  proxy_temp_path $state/nginx/proxy;
  uwsgi_temp_path $state/nginx/uwsgi;
  scgi_temp_path $state/nginx/scgi;
  server {
    listen 127.0.0.1:$port;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME $root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF

trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM
# Debian's python3, whose modules hold aiosmtpd; each mail it takes lands in $state/mail as a maildir file.
/usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$smtp" -c aiosmtpd.handlers.Mailbox "$state/mail" &
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi &
nginx -p "$state/nginx" -e "$state/nginx/error.log" -c "$state/nginx/nginx.conf" &
echo "Site at http://127.0.0.1:$port/ (mail in $state/mail)"
wait
