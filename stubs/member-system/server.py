# 替身：整合的会员系统，即 EvreTix.API.ApiAction.UpdateUser 所调用的对端。
# 会员名单存于一个 JSON 文件：{"用户名": {"password": "MD5", "email": "..."}}。
# 用法：python3 stubs/member-system/server.py 端口 会员文件
import hashlib, json, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, HTTPServer

port, members_file = int(sys.argv[1]), sys.argv[2]


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers["Content-Length"])).decode("utf-8"))
        value = lambda name: form.get(name, [""])[0]
        with open(members_file, encoding="utf-8") as f:
            members = json.load(f)
        member = members.get(value("UserName"))
        if value("action") != "UpdateUser":
            status, message = "2", "<li>不支持的操作！</li>"
        elif member is None:
            status, message = "1", "<li>会员系统中没有此会员！</li>"
        else:
            member["password"] = hashlib.md5(value("UserPwd").encode("utf-8")).hexdigest()
            member["email"] = value("Email")
            with open(members_file, "w", encoding="utf-8") as f:
                json.dump(members, f, ensure_ascii=False)
            status, message = "0", "修改成功"
        body = f"<Response><Status>{status}</Status><Message>{message}</Message></Response>".encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
