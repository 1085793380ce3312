#!/bin/bash
# Starts the site and checks its jobs with curl.
set -m
./start >/dev/null 2>&1 &
trap "kill -- -$!" EXIT
u=http://127.0.0.1:8080
j=$(mktemp)
for i in $(seq 60); do curl -sf $u/ExecutiveLogin.aspx >/dev/null && break; sleep 1; done
p=0 f=0
check() { if grep -q "$2" <<<"$3"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
login() {
 page=$(curl -s -c $j $u/ExecutiveLogin.aspx)
 v() { grep -o "id=\"$1\" value=\"[^\"]*" <<<"$page" | cut -d'"' -f4; }
 curl -s -b $j -c $j $u/ExecutiveLogin.aspx --data-urlencode __VIEWSTATE="$(v __VIEWSTATE)" --data-urlencode __EVENTVALIDATION="$(v __EVENTVALIDATION)" -d txtUserName=jsmith -d txtPassword=$1 -d btnLogin=Login
}
check "signed out" "Location: /ExecutiveLogin.aspx" "$(curl -sI $u/ContactDetails.aspx)"
check "signed out gets no page" "^0$" "$(curl -s $u/ContactDetails.aspx | grep -c form)"
check "signed-out postback" "Location: /ExecutiveLogin.aspx" "$(curl -si $u/ContactDetails.aspx -d __VIEWSTATE=)"
check "forged ticket" "Location: /ExecutiveLogin.aspx" "$(curl -sI -b .MONOAUTH=AAAA $u/ContactDetails.aspx)"
check "wrong password" "Invalid user name or password." "$(login bad)"
login secret >/dev/null
page=$(curl -s -b $j $u/ContactDetails.aspx)
for x in hdfUserName=jsmith hdfExecutive_id=7 TokenRights=View hdfAppMode=Live; do
 check $x "${x%=*}\" value=\"${x#*=}\"" "$page"
done
rm $j
echo "$p passed, $f failed"
[ $f = 0 ]
