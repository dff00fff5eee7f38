#!/usr/bin/env bash
# Stand-in for a printer: starts CUPS' scheduler (cupsd) when it is not running and adds the print queue
# LE-Printer, made the default printer, with the description LE-Printer.ppd and the device le-printer (both
# beside this script), which keeps each job as a file in /var/spool/le-printer. Mono's System.Drawing.Printing
# finds its printers through CUPS. Needs Debian's cups-daemon and cups-client, and root to set it up.
#   bash stubs/Printer/start.sh
set -u
here=$(cd "$(dirname "$0")" && pwd)
backend=/usr/lib/cups/backend/le-printer
folder=/var/spool/le-printer

lpstat -r 2>/dev/null | grep -q "is running" || cupsd || exit 1
lpstat -v LE-Printer >/dev/null 2>&1 && [ -x "$backend" ] && exit 0
# CUPS runs a backend that only root may run as root, so that it can write the spool folder.
install -m 700 "$here/le-printer" "$backend" && mkdir -p "$folder" &&
  lpadmin -p LE-Printer -E -v "le-printer:$folder" -P "$here/LE-Printer.ppd" && lpadmin -d LE-Printer
