#!/bin/bash
# Makes the tests' certificates in folder $1 and puts them into Mono's stores of the current user:
# a CA whose issuer the CBRU rules accept (Trust), a user with an identifier and his key (My),
# a user outside those rules under a root nobody trusts (My), and a recipient (AddressBook).
set -e
cd "$1"
req() { openssl req -utf8 -nodes -newkey rsa:2048 -days 365 -subj "$2" -keyout $1.key "${@:3}" 2>/dev/null; }
sign() { openssl x509 -req -in $1.csr -CA $2.pem -CAkey $2.key -set_serial 0x$3 -days 300 -out $1.pem 2>/dev/null; }
pfx() { openssl pkcs12 -export -in $1.pem -inkey $1.key -out $1.pfx -passout pass:1 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1; }
req ca "/O=Банк России/CN=ZalbeVik Test CA" -x509 -out ca.pem -addext "basicConstraints=critical,CA:TRUE"
req user "/C=RU/L=Москва/O=ZalbeVik Test/CN=Петров Петр Идентификатор: 12345" -out user.csr
sign user ca 5A11
req other "/O=ZalbeVik Test/CN=Other User" -x509 -out other.pem -set_serial 0x7B22
req recipient "/O=ZalbeVik Test/CN=Recipient User" -out recipient.csr
sign recipient ca 3C33
pfx user; pfx other
for c in ca recipient; do openssl x509 -in $c.pem -outform DER -out $c.cer; done
certmgr -add -c Trust ca.cer >/dev/null
certmgr -add -c -p 1 My user.pfx >/dev/null
certmgr -add -c -p 1 My other.pfx >/dev/null
certmgr -add -c AddressBook recipient.cer >/dev/null
