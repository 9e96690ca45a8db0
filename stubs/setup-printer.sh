#!/bin/sh
# 代替品: プリンタの代わり。Debian の CUPS に PDF プリンタ (cups-pdf) を作り、既定のプリンタにする。
# 印刷したページは ~/PDF/ に PDF で出る。(apt-get install cups printer-driver-cups-pdf が先に要る)
set -e
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r >/dev/null 2>&1; do sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
