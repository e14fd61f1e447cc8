# Serves the site on 127.0.0.1:$1, nginx in front of fastcgi-mono-server4 on 127.0.0.1:$2, until stopped.
cd "$(dirname "$0")"
conf=$(mktemp -d)
cat > $conf/nginx.conf <<END
daemon off;
pid $conf/nginx.pid;
error_log $conf/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$1;
        root $PWD;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$2;
        }
    }
}
END
fastcgi-mono-server4 /socket=tcp:127.0.0.1:$2 /applications=/:$PWD & fastcgi=$!
nginx -p $conf -c $conf/nginx.conf & nginx=$!
trap 'kill $fastcgi $nginx; rm -rf $conf' EXIT
trap exit INT TERM
wait
