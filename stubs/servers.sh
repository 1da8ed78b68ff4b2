#!/bin/bash
# Starts the stand-in servers on loopback, afresh each time it is run: PostgreSQL for the library's
# database (src/schema.sql and stubs/sample.sql loaded) and Dovecot for the locations' POP3
# mailboxes, whose mail lies in /tmp/amlibvdx/mail/<mailbox user>/new.
set -e
cd "$(dirname "$0")"

service postgresql start >/dev/null
su postgres -c "psql -q -o /dev/null" <<'SQL'
SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = 'amlib';
DROP DATABASE IF EXISTS amlib;
DROP ROLE IF EXISTS amlib;
CREATE ROLE amlib LOGIN PASSWORD 'amlib';
CREATE DATABASE amlib OWNER amlib;
SQL
PGPASSWORD=amlib PGOPTIONS='-c client_min_messages=warning' psql -q -h localhost -U amlib -d amlib -v ON_ERROR_STOP=1 -f ../src/schema.sql -f sample.sql

dovecot -c dovecot.conf stop 2>/dev/null || true
rm -rf /tmp/amlibvdx
mkdir -p /tmp/amlibvdx/mail/main/new /tmp/amlibvdx/mail/branch/new
printf 'main:{PLAIN}main\nbranch:{PLAIN}branch\n' > /tmp/amlibvdx/passwd
cat > /tmp/amlibvdx/mail/main/new/1.sample <<'MAIL'
From: vdx@example.org
To: main@example.org
Subject: ILL request 1001

Request Number: 1001
Title: The Sample Book
Author: Writer, A.
Patron Name: 21234000012345 Reader, Sam
MAIL
chown -R dovecot:dovecot /tmp/amlibvdx/mail
dovecot -c dovecot.conf
