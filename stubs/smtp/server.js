// Stand-in for the mail server that EvraRo.Core.Senders.SendEmail talks to through SmtpClient:
// offers STARTTLS with the given certificate, accepts AUTH for any user and password, and writes
// each received message whole to its own .eml file in SMTP_DIR.
const fs = require('fs');
const os = require('os');
const path = require('path');
const { SMTPServer } = require('smtp-server');

const port = Number(process.env.SMTP_PORT || 2525);
const host = process.env.SMTP_HOST || '127.0.0.1';
const dir = process.env.SMTP_DIR || path.join(os.tmpdir(), 'evraro-smtp');
fs.mkdirSync(dir, { recursive: true });

let count = 0;
const server = new SMTPServer({
  key: fs.readFileSync(process.env.SMTP_KEY),
  cert: fs.readFileSync(process.env.SMTP_CERT),
  authOptional: true,
  onAuth(auth, session, callback) {
    callback(null, { user: auth.username });
  },
  onData(stream, session, callback) {
    const file = path.join(dir, `${Date.now()}-${++count}.eml`);
    const out = fs.createWriteStream(file);
    out.on('finish', () => callback());
    out.on('error', callback);
    stream.pipe(out);
  },
});

server.on('error', (err) => console.error(err.message));
server.listen(port, host, () => console.log(`SMTP stand-in listening on ${host}:${port}, writing to ${dir}`));
