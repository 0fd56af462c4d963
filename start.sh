#!/bin/bash
# 构建并启动站点：fastcgi-mono-server4 运行站点，nginx 在 Config/Site.config 中 SiteUrl 的端口上转发，前台运行直到中止。
# 用法：./start.sh [站点目录，默认为 src，此时先构建]
set -e
cd "$(dirname "$0")"
root=$(realpath "${1:-src}")
[ -n "$1" ] || dotnet build src -nologo -v q
port=$(sed -n 's#.*<SiteUrl>https\?://[^:/]*:\([0-9]*\).*#\1#p' "$root/Config/Site.config")
port=${port:-80}
# 数据库文件不存在时据结构创建（论坛会员表为 Discuz!NT 的替身）
[ -f "$root/App_Data/EvreTix.db" ] || sqlite3 "$root/App_Data/EvreTix.db" < "$root/App_Data/schema.sql"
[ -f "$root/App_Data/dnt.db" ] || sqlite3 "$root/App_Data/dnt.db" < stubs/dnt/dnt_users.sql
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$port;
    root $root;
    absolute_redirect off;
    location / {
      if (-d \$request_filename) { rewrite ^(.*[^/])\$ \$1/ permanent; }
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$((port + 1000));
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$((port + 1000)) &
nginx -p "$run" -c nginx.conf &
echo "站点已启动：http://localhost:$port/User/siteManage/"
wait
