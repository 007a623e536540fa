all: src/bin/FarPoint.Web.Spread.dll src/bin/AjaxControlToolkit.dll src/App_Data/feedback.db

packages:
	apt-get update && apt-get install -y --no-install-recommends mono-fastcgi-server4 nginx-light sqlite3 curl

src/bin/%.dll: stubs/%.cs
	mkdir -p src/bin
	mcs -t:library -r:System.Web -r:System.Drawing -out:$@ $<

src/App_Data/feedback.db:
	sqlite3 $@ < src/App_Data/schema.sql

start: all
	fastcgi-mono-server4 /applications=/:$(CURDIR)/src /socket=tcp:127.0.0.1:9000 > mono.log 2>&1 &
	nginx -p $(CURDIR)/ -c nginx.conf

stop:
	-pkill -f fastcgi-mono-server4
	-nginx -p $(CURDIR)/ -c nginx.conf -s stop

test: start
	bash test.sh; s=$$?; $(MAKE) -s stop 2>/dev/null; exit $$s
