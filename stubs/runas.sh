#!/bin/sh
# Stand-in for the run-as-another-account program that AdminRun starts (on Windows a separate tool).
# Takes AdminRun's default arguments: "<UserName>" "<PassWord>" "<WorkDir>" <target command line…>.
# It switches no account: it names the user, the work folder and the target, then runs the target there.
user=$1 workdir=$3
shift 3
echo "runas stand-in: user=$user workdir=$workdir target=$*"
cd "$workdir" && exec "$@"
