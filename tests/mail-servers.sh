#!/bin/bash
# Starts the mail servers the mail tests use, on 127.0.0.1 only, from Debian's packages:
# Postfix for SMTP (25 plain, 587 STARTTLS, 465 SSL) and Dovecot for POP3 (110, 995) and
# IMAP (143, 993), both signing in the user littest with password littest-pass. Their
# certificate (for localhost and 127.0.0.1) is added to this machine's trusted certificates.
# Safe to run again: it installs and sets up only what is missing and reloads running servers.
set -e
export DEBIAN_FRONTEND=noninteractive
packages="postfix dovecot-pop3d dovecot-imapd"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  printf '%s\n' "postfix postfix/main_mailer_type select Local only" "postfix postfix/mailname string localhost" | debconf-set-selections
  apt-get update -q && apt-get install -y -q $missing
fi

id littest >/dev/null 2>&1 || useradd -m littest
echo littest:littest-pass | chpasswd

dir=/etc/ssl/lit-mail
if [ ! -f $dir/cert.pem ]; then
  mkdir -p $dir
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -keyout $dir/key.pem -out $dir/cert.pem \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -addext "basicConstraints=critical,CA:TRUE" 2>/dev/null
  chmod 600 $dir/key.pem
  cp $dir/cert.pem /usr/local/share/ca-certificates/lit-mail-test.crt
  update-ca-certificates >/dev/null
fi

cat > /etc/dovecot/conf.d/99-lit-tests.conf <<EOF
listen = 127.0.0.1
protocols = imap pop3
ssl_cert = <$dir/cert.pem
ssl_key = <$dir/key.pem
mail_location = maildir:~/Maildir
auth_mechanisms = plain login
service auth {
  unix_listener /var/spool/postfix/private/auth {
    mode = 0660
    user = postfix
    group = postfix
  }
}
EOF

postconf -e inet_interfaces=loopback-only smtpd_tls_cert_file=$dir/cert.pem smtpd_tls_key_file=$dir/key.pem \
  smtpd_tls_security_level=may smtpd_sasl_type=dovecot smtpd_sasl_path=private/auth smtpd_sasl_auth_enable=yes
postconf -M "submission/inet=submission inet n - n - - smtpd" "smtps/inet=smtps inet n - n - - smtpd"
postconf -P submission/inet/smtpd_tls_security_level=encrypt smtps/inet/smtpd_tls_wrappermode=yes
postconf -F '*/*/chroot=n'

# The daemons get no handle on this script's output, so a caller reading it is not kept waiting.
if doveadm service status >/dev/null 2>&1; then doveadm reload; else dovecot; fi </dev/null >/dev/null 2>&1
if postfix status >/dev/null 2>&1; then postfix reload; else postfix start; fi </dev/null >/dev/null 2>&1
for port in 25 465 587 110 995 143 993; do
  timeout 20 bash -c "until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do sleep 0.2; done"
done
