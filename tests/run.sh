# Starts the site on loopback ports of its own and checks the Templates page's jobs with curl.
cd "$(dirname "$0")/.."
site=http://127.0.0.1:18080/Trading/TemplateList.aspx
jar=$(mktemp)
sqlite3 App_Data/Profile.db "DELETE FROM UserTemplate WHERE UserCode IN ('t1', 't2'); INSERT INTO UserTemplate VALUES ('t1', 'Main', '1'), ('t1', 'O''Neil', '0'), ('t1', 'Spare', '0'), ('t2', 'Other', '1');"
rm -f App_Data/Error.log
bash serve.sh 18080 19000 > /dev/null 2>&1 & server=$!
trap 'kill $server; rm -f $jar' EXIT
for i in $(seq 90); do curl -sf -o /dev/null http://127.0.0.1:18080/stubs/MarketWatch.aspx && break; sleep 1; done

passed=0 failed=0
check() { # name, then a command that succeeds when the rule holds
    if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
row() { echo "gvTemplateList\$$(grep -o "ctl[0-9]*_lblTemplate_[0-9]*\">$1<" <<< "$page" | cut -d_ -f1)\$"; }
postback() { # __EVENTTARGET, then further fields
    curl -s -b $jar -c $jar $site --data-urlencode "__EVENTTARGET=$1" --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" ${2:+--data-urlencode "$2"}
}

curl -s -o /dev/null -c $jar "http://127.0.0.1:18080/stubs/Terminal.aspx?user=t1"
page=$(curl -s -b $jar $site)
reload="fraNetNet.ReloadMarketWatch"
check "view lists the user's own templates" 'grep -q ">Spare<" <<< "$page" && ! grep -q ">Other<" <<< "$page"'
check "view marks the default row" 'grep -A2 "defProfileSel" <<< "$page" | grep -q "\">Main<"'
check "view shows the headers' resource names" 'grep -q ">Template</th><th scope=\"col\">Action<" <<< "$page"'
check "view encodes the name for the delete script" 'grep -q "&#39;0&#39;, &#39;O\\\\u0027Neil&#39;);" <<< "$page"'

check "loadMkt of \" 1 \" reloads the market watch" 'curl -s -b $jar "$site?loadMkt=%201%20" | grep -q $reload'
check "loadMkt=0 leaves the market watch" '! curl -s -b $jar "$site?loadMkt=0" | grep -q $reload'

answer=$(postback "$(row Spare)lnkDelete")
check "delete removes the template" '! grep -q ">Spare<" <<< "$answer" && [ -z "$(sqlite3 App_Data/Profile.db "SELECT 1 FROM UserTemplate WHERE TemplateName = '"'Spare'"'")" ]'
check "delete reloads the market watch" 'grep -q $reload <<< "$answer"'
check "edit shows the template's details" 'postback "$(row "O'"'"'Neil")lnkEdit" | grep -q "<p id=\"name\">O&#39;Neil</p>"'
check "add shows empty details" 'postback "" btnAddNewTemplate=Add | grep -q "<p id=\"name\"></p>"'

check "an error is logged and the page still answers" 'curl -sf -o /dev/null $site && grep -q "TemplateList.aspx BindTemplateDatagrid" App_Data/Error.log'

echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
