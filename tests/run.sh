#!/bin/bash
cd "$(dirname "$0")/.."
B=http://127.0.0.1:8088
LOG=App_Data/ErrorLog.txt
JAR=$(mktemp)
rm -f $LOG
setsid sh start.sh > /tmp/netnet-site.log 2>&1 &
SITE=$!
trap 'kill -- -$SITE; rm -f $JAR' EXIT
for i in $(seq 120); do curl -sf -o /dev/null $B/stubs/Login.aspx && break; sleep 1; done
passed=0; failed=0
check()
{
	if grep -Ezq -- "$2" <<< "$PAGE"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; fi
}
signin()
{
	rm -f $JAR
	PAGE=$(curl -s -c $JAR -b $JAR -L "$B/stubs/Login.aspx?UserId=U100&GroupId=G7&LastLoginMACAddr=AA-BB-CC&AuthMsg=Welcome+back&$1")
}
NAME="Abcdefghij Klmnopqrst Uvwxyzabcd Efghijklmn Opqr"
signin "VendorId=3&UserName=${NAME// /+}"
check "1 header" "title=\"$NAME\">${NAME:0:40}</span>.*U100.*G7.*[A-Z][a-z]{2} [0-9]{2} [0-9]{4} [0-9:]{8} [AP]M.*127.0.0.1.*AA-BB-CC.*Welcome back"
check "2 vendor 3" 'One Time Password.*txtPassword" maxlength="12".*maxlength="6" name="ctl00\$txtOtp".*divGenCipher" style="display:none"'
check "3 links" 'Membership.*Terms and Conditions.*Disclaimer.*About Us.*cipherDisc">ON<.*style="display:;"><span id="ctl00_lblContactUs">Contact Us<'
check "4 livezilla" "window.open\('http://127.0.0.1:8088/livezilla/chat.php'"
check "5 social" 'id="ctl00_social"'
check "6 footer" 'CustArea6">Copyright'
check "7 no proxy" 'data-proxy-enabled="false" data-proxy-ip="" data-proxy-port="" data-proxy-uid="" data-proxy-pwd="" data-activex=""'
check "8 indexes" '<li>NIFTY 50</li><li>SENSEX</li></ul>'
signin "VendorId=4&IsCipherLnkEnabled=true&UserName=Ravi"
check "2 vendor 4" 'type="text" name="ctl00\$txtOtp" id.*divGenCipher" style="display:block;"'
signin "VendorId=1&IsCipherLnkEnabled=true&UserName=Ravi"
check "2 other vendor" 'type="text" name="ctl00\$txtOtp" id.*divGenCipher" style="display:none"'
PAGE=$(curl -s -b $JAR -H "Accept-Language: hi-IN" -d ProxyPwd=pp "$B/src/Default.aspx?ProxyEnabled=true&ProxyIP=127.0.0.1&ProxyPort=3128&ProxyUid=pu&ProxyPwd=qq&ActiveX=1")
check "6 hindi footer" 'CustArea6">कॉपीराइट'
check "7 proxy" 'data-proxy-enabled="true" data-proxy-ip="127.0.0.1" data-proxy-port="3128" data-proxy-uid="pu" data-proxy-pwd="pp" data-activex="1"'
PAGE=$(curl -s $B/src/Default.aspx)
check "9 page without sign-in" 'id="ctl00_lblAuthMsg">Enter'
PAGE=$(cat $LOG)
check "9 error log" 'NetNetMaster.master Page_Load System.NullReferenceException.*at FT.NetNetMaster.Page_Load'
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
