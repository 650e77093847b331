#!/bin/bash
# Starts the site with ./start.sh and tests its jobs (view, rename, delete) through it
cd "$(dirname "$0")"
setsid ./start.sh > start.log 2>&1 &
trap "kill -- -$!" EXIT
u=http://127.0.0.1:8080/_Default.aspx
for i in $(seq 120); do curl -sfo /dev/null $u && break; sleep 1; done
q() { PGPASSWORD=webapp1 psql -h localhost -U webapp1 -tAc "$1"; }
field() { sed -n "/\"$1\"/s/.*value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
post() { curl -sf $u --data-urlencode __VIEWSTATE=$(field __VIEWSTATE) --data-urlencode __EVENTVALIDATION=$(field __EVENTVALIDATION) -d TextBox1=Gamma -d $1; }
p=0 f=0
check() { if [ "$2" = "$3" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL $1: got '$2', wanted '$3'"; fi; }
q "delete from site; insert into site values (7, 'Alpha'), (9, 'Beta')" > /dev/null
page=$(curl -s $u)
check view "$(field TextBox1)" Alpha
post Button1=Save > /dev/null
check rename "$(q 'select name from site where id = 7')" Gamma
page=$(post Button2=Delete)
check delete "$(q 'select id from site')" 9
q "delete from site" > /dev/null
post Button1=Save > /dev/null && post Button2=Delete > /dev/null && curl -sfo /dev/null $u
check empty $? 0
echo "$p passed, $f failed"
[ $f = 0 ]
