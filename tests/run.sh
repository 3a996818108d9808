#!/bin/sh
# The page's jobs, used with curl as a browser would.
cd "$(dirname "$0")/.." && ./start.sh >/dev/null || exit 1
u=http://127.0.0.1:8080/ j=$(mktemp) p=0 f=0
check() { if eval "$2"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
field() { echo "$page" | sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p"; }
check "no session goes to sign-in" 'curl -sI ${u}Report_MIS_Invoice.aspx | grep -q "Location: /frmLogin.aspx"'
mysql mis -e "DELETE FROM invoice; INSERT INTO invoice (InvoiceDate) VALUES ('2025-03-02'),('2025-03-20'),('2025-07-01'),('2024-05-05')"
page=$(curl -sL -c $j -b $j ${u}frmLogin.aspx)
chart=$(curl -s -b $j --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" -d __EVENTTARGET=drpYear -d drpYear=2025 ${u}Report_MIS_Invoice.aspx)
check "a year's months and counts" 'echo "$chart" | grep -q "Generated<br>Sample  Vs Month<br>March: 2<br>July: 1<"'
echo "$p passed, $f failed"
[ $f = 0 ]
