#!/usr/bin/env bash
# Starts the stand-in for the translation server (TransServer): Service/Service.asmx under
# Mono's FastCGI server behind nginx on https://localhost:<port> (127.0.0.1), at /TransServer/Service/Service.asmx.
# Its self-signed certificate for localhost is made once and added to the system's trusted
# certificates, which update-ca-certificates also hands to Mono.
# Usage: bash stubs/TransServer/start.sh <port>. Returns once the service answers.
set -eu
port=${1:?usage: start.sh <port>}
here=$(cd "$(dirname "$0")" && pwd)
run=/tmp/transserver-$port
mkdir -p "$run" "$here/bin"
# The service's records are the project's own model.dll.
dotnet build "$here/../../model/model.csproj" -nologo -v q -o "$here/bin" >/dev/null
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true
rm -f "$run/fastcgi.sock"
[ -f "$run/cert.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=TransServer stand-in $(date +%s)" \
	-addext "subjectAltName=DNS:localhost" -keyout "$run/key.pem" -out "$run/cert.pem" 2>/dev/null
ca=/usr/local/share/ca-certificates/transserver-$port.crt
cmp -s "$run/cert.pem" "$ca" || { cp "$run/cert.pem" "$ca"; update-ca-certificates >/dev/null 2>&1; }
cat > "$run/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 64; }
http {
	access_log off;
	client_body_temp_path $run/body;
	fastcgi_temp_path $run/fastcgi;
	proxy_temp_path $run/proxy;
	uwsgi_temp_path $run/uwsgi;
	scgi_temp_path $run/scgi;
	client_max_body_size 64m;
	server {
		listen 127.0.0.1:$port ssl;
		ssl_certificate $run/cert.pem;
		ssl_certificate_key $run/key.pem;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass unix:$run/fastcgi.sock;
		}
	}
}
CONF
setsid fastcgi-mono-server4 --applications=/TransServer:"$here" --socket=unix:"$run/fastcgi.sock" \
	>"$run/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$run/fastcgi.pid"
for i in $(seq 1 50); do [ -S "$run/fastcgi.sock" ] && break; sleep 0.2; done
chmod 777 "$run/fastcgi.sock"
nginx -e "$run/error.log" -p "$run" -c "$run/nginx.conf"
for i in $(seq 1 120); do
	if curl -sf -o /dev/null "https://localhost:$port/TransServer/Service/Service.asmx?WSDL"; then
		echo "TransServer stand-in on https://localhost:$port/TransServer/Service/Service.asmx"
		exit 0
	fi
	sleep 0.5
done
echo "TransServer stand-in did not answer; see $run" >&2
exit 1
