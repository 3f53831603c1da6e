#!/bin/bash
# Makes the tests' certificates in folder $1 and puts them into Mono's stores of the current user:
# a CA whose issuer the CBRU rules accept (Trust), a user with an identifier and his key (My), a user
# with an identifier under an NBRU issuer (My), a user outside those rules under a root nobody trusts
# (My), and a recipient (AddressBook).
# The keys that go into My are fixed (keys/): Mono fails to sign with some keys that certmgr stores
# ("Incomplete private key - missing CRT"), one key in twenty or so.
set -e
cp keys/*.key "$1"
cd "$1"
req() {
    if [ -f $1.key ]; then key="-key $1.key"; else key="-newkey rsa:2048 -keyout $1.key"; fi
    openssl req -new -utf8 -nodes $key -days 365 -subj "$2" "${@:3}" 2>/dev/null
}
sign() { openssl x509 -req -in $1.csr -CA $2.pem -CAkey $2.key -set_serial 0x$3 -days 300 -out $1.pem 2>/dev/null; }
pfx() { openssl pkcs12 -export -in $1.pem -inkey $1.key -out $1.pfx -passout pass:1 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1; }
req ca "/O=Банк России/CN=ZalbeVik Test CA" -x509 -out ca.pem -addext "basicConstraints=critical,CA:TRUE"
req user "/C=RU/L=Москва/O=ZalbeVik Test/CN=Петров Петр Идентификатор: 12345" -out user.csr
sign user ca 5A11
req nbruca "/O=Bank of Russia/CN=ZalbeVik Test NBRU CA" -x509 -out nbruca.pem
req nbru "/O=ZalbeVik Test/CN=Ivanov Ivan ID: 777" -out nbru.csr
sign nbru nbruca 6B44
req other "/O=ZalbeVik Test/CN=Other User" -x509 -out other.pem -set_serial 0x7B22
req recipient "/O=ZalbeVik Test/CN=Recipient User" -out recipient.csr
sign recipient ca 3C33
pfx user; pfx nbru; pfx other
for c in ca recipient; do openssl x509 -in $c.pem -outform DER -out $c.cer; done
certmgr -add -c Trust ca.cer >/dev/null
certmgr -add -c -p 1 My user.pfx >/dev/null
certmgr -add -c -p 1 My nbru.pfx >/dev/null
certmgr -add -c -p 1 My other.pfx >/dev/null
certmgr -add -c AddressBook recipient.cer >/dev/null
# the code opens the personal store as both My and MY, which are two folders under Mono
ln -s My "$XDG_CONFIG_HOME/.mono/certs/MY"
