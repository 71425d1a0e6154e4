#!/usr/bin/env python3
"""Stand-in for Google Groups (http://groups.google.com/groups?q=...), which can't be reached here.

`groups.py COMMAND...` serves HTTP on 127.0.0.1, port GROUPS_PORT (default 8731), while COMMAND runs
with http_proxy pointing at it, so the program's requests arrive here in proxy form. /groups?q=...
searches posts.txt (a group's name and a post's text a line): a plain query finds the groups with a
post holding all its words, a query in quotes those with a post holding the exact phrase. The page
links each group found as `group=NAME>` before a line "Searched Groups for QUERY"; with no group
found it has no such line."""
import http.server, os, re, subprocess, sys, threading, urllib.parse

PORT = int(os.environ.get("GROUPS_PORT", "8731"))
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "posts.txt")) as f:
	POSTS = [line.split(None, 1) for line in f if line.strip()]

def words(text):
	return re.findall(r"\w+", text.lower())

def found(query):
	phrase = query.startswith('"') and query.endswith('"')
	want = words(query)
	names = []
	for name, post in POSTS:
		have = words(post)
		if phrase:
			hit = any(have[i:i + len(want)] == want for i in range(len(have)))
		else:
			hit = all(word in have for word in want)
		if want and hit and name not in names:
			names.append(name)
	return names

class Groups(http.server.BaseHTTPRequestHandler):
	def do_GET(self):
		url = urllib.parse.urlsplit(self.path)
		if url.path != "/groups":
			return self.send_error(404)
		query = urllib.parse.parse_qs(url.query).get("q", [""])[0].strip()
		names = found(query)
		body = "".join('<a href=/groups?group=%s>%s</a><br>\n' % (name, name) for name in names)
		if names:
			body += "Searched Groups for %s\n" % query
		body = ("<html><body>\n%s</body></html>\n" % body).encode()
		self.send_response(200)
		self.send_header("Content-Type", "text/html")
		self.send_header("Content-Length", str(len(body)))
		self.end_headers()
		self.wfile.write(body)

server = http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Groups)
threading.Thread(target=server.serve_forever, daemon=True).start()
sys.exit(subprocess.call(sys.argv[1:], env=dict(os.environ, http_proxy="http://127.0.0.1:%d" % PORT)))
