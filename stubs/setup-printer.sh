#!/bin/sh
# 代替品: プリンタの代わり。Debian の CUPS に PDF プリンタ (cups-pdf) を作り、既定のプリンタにする。
# 印刷したページは ~/PDF/ に PDF で出る。
set -e
command -v lpadmin >/dev/null && [ -e /usr/lib/cups/backend/cups-pdf ] || apt-get install -y cups printer-driver-cups-pdf
pgrep -x cupsd >/dev/null || cupsd
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
