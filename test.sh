#!/bin/bash
url=http://127.0.0.1:8080/Online_FeedBack.aspx
pass=0 fail=0
q() { sqlite3 src/App_Data/feedback.db "$1"; }
has() { grep -qF "$1" p; }
t() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
post() { # @ stands for the page's prefix
    curl -s $url --data-urlencode "__VIEWSTATE=$(grep -o '__VIEWSTATE" value="[^"]*' p | cut -d'"' -f3)" -d "${1//@/ctl00%24MainContent%24}" -o p
}
for table in feedback code question choice answer; do q "delete from $table"; done
q "insert into feedback values (1, 'Staff'), (2, 'Empty');
insert into code values ('A1', 1, 0), ('U1', 1, 1), ('E1', 2, 0);
insert into choice values (1, 1, 'Good'), (2, 1, 'Bad');
insert into question values (1, 1, 'Teaching', null), (2, 1, 'Library', '1');"
for i in $(seq 90); do curl -sf $url -o p && break; sleep 1; done

for c in "=Enter the feedback code" "ZZ=Invalid code" "U1=Code already used" "A1=Staff"; do
    post "@txt_unic_fb=${c%%=*}&@btn_Submit=1"
    t "code ${c%%=*}" 'has "${c#*=}"'
done
post @Clickbtn=1
t "take test" 'has ">Bad<" && has ">Library<" && has "1_3\" disabled" && has "Lavender color boxes"'
post '@FpSpread1_0_2=on&@FpSpread1_0_3=on&__EVENTTARGET=@FpSpread1&__EVENTARGUMENT=0,3'
t "one answer per question" 'has "0_3\" checked" && has "0_2\" onclick"'
post '@FpSpread1_0_3=on&@btn_save=1'
t "save needs every answer" 'has "Answer question 2"'
for s in Saved "Code already used"; do
    post '@FpSpread1_0_3=on&@FpSpread1_1_2=on&@btn_save=1'
    t "save: $s" 'has "$s" && has btn_Submit && [ $(q "select group_concat(code || question || choice || used) from answer join code using (code)") = A1121,A1211 ]'
done
post @btn_errorclose=1
t "close message" '! has lbl_alert1'
post '@txt_unic_fb=E1&@btn_Submit=1'
post @Clickbtn=1
t "no questions" 'has "No questions" && ! has btn_save'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
