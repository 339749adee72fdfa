// Stands for Aspose.Email.MailMessage, SaveOptions and MailMessageSaveType: an RFC 822 message loaded from an
// .eml file (parsed by MimeKit) and the choice of format for MapiMessage.Save.
using MimeKit;

namespace Aspose.Email
{
    public class MailMessage
    {
        internal MimeMessage Mime;

        public static MailMessage Load(string path)
        {
            return new MailMessage { Mime = MimeMessage.Load(path) };
        }
    }

    public enum MailMessageSaveType { EmlxFormat, HtmlFormat, OutlookMessageFormat, EmlFormat }

    public class SaveOptions
    {
        internal MailMessageSaveType Type;

        public static SaveOptions CreateSaveOptions(MailMessageSaveType type)
        {
            return new SaveOptions { Type = type };
        }
    }
}
