#!/usr/bin/env bash
# Stand-in for the ticket printer (a device): a CUPS queue with cups-pdf, made the default
# printer. As root, each printed page lands as a PDF in ~/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
lpadmin -p Ticket -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d Ticket
