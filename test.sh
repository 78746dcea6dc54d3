#!/bin/bash
# Starts the site and checks each job of the Broker Messages page.
./start.sh || exit 1
T=$(mktemp -d); LOG=src/FastTrackMUCNet/App_Data/ErrorLog.txt; URL=127.0.0.1:8080/LBS/BrokerMessages.aspx; P=0; F=0
get() { curl -s -b $T/c -c $T/c -i -o $T/out --retry 30 --retry-delay 2 --retry-connrefused "$@"; }
post() { get $FORM -d "$1" $URL; }
has() { grep -q "$@" $T/out; }
check() { eval "$2" && P=$((P+1)) || { F=$((F+1)); echo "FAILED: $1"; }; }
sql() { PGPASSWORD=om psql -h 127.0.0.1 -U om om -qc "$1"; }
sql "TRUNCATE BrokerMessages; INSERT INTO BrokerMessages (MsgDateTime, MsgText, UserId, GroupId) SELECT now() - i * interval '1 h', 'Msg ' || i, 'u1', NULL FROM generate_series(1, 10) i UNION VALUES (now(), 'Group msg', NULL, 'g1'), (now(), 'Other msg', 'u2', 'g2')"
rm -f $LOG; : > smtp.log
get -L "127.0.0.1:8080/stubs/Login.aspx?UserId=u1&GroupId=g1"; FORM=$(sed -n 's/.*"\(__VIEWSTATE\|__EVENTVALIDATION\)" value="\([^"]*\).*/--data-urlencode \1=\2/p' $T/out)
check open 'has "Group msg" && has "Msg 9<" && has "Date and Time" && ! has "Other msg\|Msg 10<\|Reports\|width:"'
post "__EVENTTARGET=FTReportGridUC1\$gvReport&__EVENTARGUMENT=Page\$2"
check page 'has "Msg 10<" && ! has "Msg 9<"'
post "FTReportGridUC1\$ibtnExport.x=1&FTReportGridUC1\$ibtnExport.y=1"
check export 'has "attachment; filename=BrokerMessages.xls" && has "Msg 10<" && ! has btnBack'
post "FTReportGridUC1\$txtEmail=trader@example.com&FTReportGridUC1\$btnEmail=E-mail"
post "FTReportGridUC1\$btnEmail=E-mail"
check email '[ $(grep -c "To: trader@example.com\|Subject: Broker Messages\|Msg 10<" smtp.log) = 3 ] && grep -q gvEmailEvent $LOG'
sql "INSERT INTO BrokerMessages (MsgText, UserId) VALUES ('New msg', 'u1')"; post __EVENTTARGET=lnkRefresh
check refresh 'has "New msg" && has "divRefresh\" style=\"display:none"'
post btnBack=Back
check back 'has "^Location: .*/LBS/NetNetM.aspx?MenuId=506&Page=General"'
get -A iPhone $URL
check phone 'has Reports && has "width:10%.*width:20%.*width:40%"'
rm $T/c; get $URL
check "not signed in" 'has btnBack && ! has "<td>" && grep -A1 NullReferenceException $LOG | grep -q "at BrokerMessages"'
echo "$P passed, $F failed"; [ $F = 0 ]
