export HOME=$(mktemp -d) PATH=$PWD/stubs/browser:$PATH SENTRY_DSN=http://k@127.0.0.1:8765/1
log=$HOME/log reg=$HOME/.mono/registry/CurrentUser/software/torrinor pass=0 fail=0
python3 stubs/server.py 8765 d1 2>$log & trap "kill $!" EXIT
sleep 1
prefs() { mkdir -p $reg; grep "<v" README.md >$reg/values.xml; }
run() { out=$(mono bin/Debug/net48/ElsaVia.exe); }
check() { eval "$1" && ((++pass)) || { ((++fail)); echo "FAIL: $1"; }; }
prefs; run
check '[[ $out == *Removing*done* ]] && grep -q "d1 H.* 200" $log && grep -q ">1<" $reg/*'
cp $log $HOME/l; run
check '[[ -z $out ]] && cmp -s $log $HOME/l'
prefs; run
check '[[ $out == *404* ]] && grep -q envelope $log && grep -q ">1<" $reg/*'
echo "$pass passed, $fail failed"
((!fail))
