# Starts the service as make run does, then calls each web method over SOAP.
setsid make run >/dev/null 2>&1 &
trap 'kill -- -$!' EXIT
p=0 f=0
check()
{
	if curl -s --retry 30 --retry-connrefused --retry-delay 1 -H 'Content-Type: text/xml' -d "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><$1 xmlns=\"http://tokenissuer.example/RSAManagerWeb\">$2</$1></Body></Envelope>" -H "SOAPAction: http://tokenissuer.example/RSAManagerWeb/$1" 127.0.0.1:8080/RSAManagerService.asmx | grep -q "$3"
	then p=$((p+1))
	else f=$((f+1)); echo "FAIL: $1 $2"
	fi
}
check echo '<s>hi</s>' '<echoResult>hi</echoResult>'
check issueToken '<login>jd</login><firstName>J</firstName><lastName>D</lastName>' '<issueTokenResult>OK</issueTokenResult><xmlToken>&lt;token login="jd" firstName="J" lastName="D"'
check issueToken '<login/>' '<issueTokenResult>login is empty</issueTokenResult>'
echo "$p passed, $f failed"
[ $f = 0 ]
