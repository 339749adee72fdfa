// Stands for Aspose.Email.Storage.Mbox.MboxrdStorageWriter: writes messages one after another into one mboxrd file:
// a "From " line before each message, and one more ">" before every line of it that matches ">*From ".
// MimeKit writes each message.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly Stream file;

        public MboxrdStorageWriter(string path, bool leaveOpen)
        {
            file = File.Create(path);
        }

        public void WriteMessage(MailMessage message)
        {
            MimeMessage mime = message.Mime;
            var options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Unix;
            var body = new MemoryStream();
            mime.WriteTo(options, body);
            // Latin-1 maps each byte to one char and back, so 8-bit content passes unchanged.
            string text = Regex.Replace(Latin1.GetString(body.ToArray()), "^(>*From )", ">$1", RegexOptions.Multiline);
            string sender = mime.From.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? "MAILER-DAEMON";
            string date = mime.Date.UtcDateTime.ToString("ddd MMM d HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture);
            byte[] bytes = Latin1.GetBytes("From " + sender + " " + date + "\n" + text.TrimEnd('\n') + "\n\n");
            file.Write(bytes, 0, bytes.Length);
            file.Flush();
        }

        public void Dispose()
        {
            file.Dispose();
        }
    }
}
