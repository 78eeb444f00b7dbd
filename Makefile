B=src/managerweb/bin
all:
	mkdir -p $(B)
	mcs -t:library -out:$(B)/ManagerServiceProxyLib.dll stubs/ManagerServiceProxyLib.cs
	mcs -t:library -out:$(B)/ManagerWeb.dll -r:System.Web -r:System.Web.Services -r:$(B)/ManagerServiceProxyLib.dll src/managerweb/RSAManagerService.asmx.cs
run: all
	fastcgi-mono-server4 /applications=/:src/managerweb /socket=tcp:127.0.0.1:9000 & nginx -p $(CURDIR)/ -c nginx.conf -g 'daemon off;'
test: all
	sh test.sh
