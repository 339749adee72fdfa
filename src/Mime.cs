// Stands for the LumiSoft-style MIME classes that SaveData uses unqualified (Mime, MimeEntity,
// AddressList, MailboxAddress and their enums). Parsing and writing are handed to MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace WelraVia
{
    /// <summary>
    /// ToMimeKit derives the MIME type from these names: the text before the first underscore is
    /// the top-level type, and the rest, with underscores turned to hyphens, is the subtype. A new
    /// member must follow that pattern. Multipart_mixed is the only value handled separately.
    /// </summary>
    public enum MediaType_enum { Text_plain, Text_html, Multipart_mixed, Application_octet_stream }

    /// <summary>
    /// A null disposition writes no Content-Disposition header. When a message is read, every part
    /// with a disposition that MimeKit does not report as an attachment becomes Inline.
    /// </summary>
    public enum ContentDisposition_enum { Attachment, Inline }

    public enum ContentTransferEncoding_enum { Base64, QuotedPrintable }

    public class MailboxAddress
    {
        public string DisplayName;
        public string EmailAddress;

        public MailboxAddress(string emailAddress)
        {
            EmailAddress = emailAddress;
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress;
        }
    }

    /// <summary>
    /// Parse uses null, not an empty list, for a header with no addresses, so readers must check
    /// for null.
    /// </summary>
    public class AddressList : List<MailboxAddress>
    {
    }

    public class MimeEntityCollection : List<MimeEntity>
    {
        /// <summary>
        /// The new entity is appended before it is returned, so the caller fills it in afterwards.
        /// Children are written in the order they were added.
        /// </summary>
        public MimeEntity Add()
        {
            MimeEntity entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    /// <summary>
    /// One MIME part: the message headers on the main entity, otherwise content with its type,
    /// disposition and transfer encoding, and any child parts.
    /// </summary>
    public class MimeEntity
    {
        /// <summary>
        /// ToFile reads these header fields only from the main entity; on child entities they are
        /// ignored. On parsed messages each list is null when its header is empty.
        /// </summary>
        public AddressList From, To, Cc, Bcc;
        public string Subject;
        public DateTime Date;
        public MediaType_enum ContentType;
        public string ContentDisposition_FileName;
        public MimeEntityCollection ChildEntities = new MimeEntityCollection();
        /// <summary>
        /// The disposition is internal so that Mime.Attachments can filter on it. It is nullable so
        /// that an unset value can be told apart from Attachment, the enum's default.
        /// </summary>
        internal ContentDisposition_enum? disposition;
        private ContentTransferEncoding_enum? encoding;
        /// <summary>
        /// data holds the decoded content. Only FromMimeKit fills dataEncoded, with the still
        /// transfer-encoded bytes, so it stays null on entities built in code.
        /// </summary>
        private byte[] data, dataEncoded;

        public ContentDisposition_enum ContentDisposition { set { disposition = value; } }

        public ContentTransferEncoding_enum ContentTransferEncoding { set { encoding = value; } }

        public byte[] Data { get { return data; } }

        public byte[] DataEncoded { get { return dataEncoded; } }

        /// <summary>
        /// Text is always stored as UTF-8, which matches the utf-8 charset that ToMimeKit sets on
        /// text parts.
        /// </summary>
        public string DataText { set { data = Encoding.UTF8.GetBytes(value); } }

        public void DataFromFile(string path)
        {
            data = File.ReadAllBytes(path);
        }

        internal MimeKit.MimeEntity ToMimeKit()
        {
            // A multipart entity writes only its children; its own data, disposition, encoding and
            // file name are not used.
            if (ContentType == MediaType_enum.Multipart_mixed)
            {
                MimeKit.Multipart multipart = new MimeKit.Multipart("mixed");
                foreach (MimeEntity child in ChildEntities)
                {
                    multipart.Add(child.ToMimeKit());
                }
                return multipart;
            }
            // Text_plain gives "text/plain", Application_octet_stream "application/octet-stream".
            string[] type = ContentType.ToString().ToLower().Split(new[] { '_' }, 2);
            MimeKit.MimePart part = new MimeKit.MimePart(type[0], type[1].Replace('_', '-'));
            // Null data becomes an empty part instead of failing.
            part.Content = new MimeKit.MimeContent(new MemoryStream(data ?? new byte[0]));
            if (type[0] == "text")
            {
                part.ContentType.Charset = "utf-8";
            }
            // If no encoding was set, MimeKit chooses the transfer encoding when the message is
            // written.
            if (encoding != null)
            {
                part.ContentTransferEncoding = encoding == ContentTransferEncoding_enum.Base64 ? MimeKit.ContentEncoding.Base64 : MimeKit.ContentEncoding.QuotedPrintable;
            }
            if (disposition != null)
            {
                part.ContentDisposition = new MimeKit.ContentDisposition(disposition == ContentDisposition_enum.Attachment ? "attachment" : "inline");
            }
            if (ContentDisposition_FileName != null)
            {
                part.FileName = ContentDisposition_FileName;
            }
            return part;
        }

        internal static MimeEntity FromMimeKit(MimeKit.MimeEntity source)
        {
            MimeEntity entity = new MimeEntity();
            // Any multipart subtype, such as alternative or related, is mapped to Multipart_mixed,
            // so a message that is parsed and then written again comes out as multipart/mixed.
            if (source is MimeKit.Multipart multipart)
            {
                entity.ContentType = MediaType_enum.Multipart_mixed;
                foreach (MimeKit.MimeEntity child in multipart)
                {
                    entity.ChildEntities.Add(FromMimeKit(child));
                }
            }
            else if (source is MimeKit.MimePart part && part.Content != null)
            {
                if (part.ContentDisposition != null)
                {
                    entity.disposition = part.IsAttachment ? ContentDisposition_enum.Attachment : ContentDisposition_enum.Inline;
                    entity.ContentDisposition_FileName = part.ContentDisposition.FileName;
                }
                // DecodeTo undoes the base64 or quoted-printable transfer encoding, while WriteTo
                // below copies the content as stored, still encoded.
                MemoryStream decoded = new MemoryStream();
                part.Content.DecodeTo(decoded);
                entity.data = decoded.ToArray();
                MemoryStream raw = new MemoryStream();
                part.Content.WriteTo(raw);
                entity.dataEncoded = raw.ToArray();
            }
            return entity;
        }
    }

    /// <summary>
    /// A MIME message: built in code and written with ToFile, or read from a file with Parse.
    /// </summary>
    public class Mime
    {
        private MimeEntity mainEntity = new MimeEntity();
        private string bodyText, bodyHtml;

        public MimeEntity MainEntity { get { return mainEntity; } }

        public string BodyText { get { return bodyText; } }

        public string BodyHtml { get { return bodyHtml; } }

        /// <summary>The main entity and every entity below it, depth first.</summary>
        public MimeEntity[] MimeEntities
        {
            get
            {
                List<MimeEntity> all = new List<MimeEntity>();
                Stack<MimeEntity> pending = new Stack<MimeEntity>();
                pending.Push(mainEntity);
                // Children are pushed in reverse so the first child is popped first, which gives
                // document order. For example, a main entity with children A and B, where A has
                // child A1, yields main, A, A1, B.
                while (pending.Count > 0)
                {
                    MimeEntity entity = pending.Pop();
                    all.Add(entity);
                    for (int i = entity.ChildEntities.Count - 1; i >= 0; i--)
                    {
                        pending.Push(entity.ChildEntities[i]);
                    }
                }
                return all.ToArray();
            }
        }

        public MimeEntity[] Attachments
        {
            // Only the disposition counts here, so a part with a file name but an inline or
            // missing disposition is not returned.
            get { return MimeEntities.Where(e => e.disposition == ContentDisposition_enum.Attachment).ToArray(); }
        }

        public static Mime Parse(string path)
        {
            MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(path);
            Mime mime = new Mime();
            // The body entity replaces the main entity, and the message headers are then copied
            // onto it.
            mime.mainEntity = MimeEntity.FromMimeKit(message.Body);
            mime.mainEntity.From = ToAddressList(message.From);
            mime.mainEntity.To = ToAddressList(message.To);
            mime.mainEntity.Cc = ToAddressList(message.Cc);
            mime.mainEntity.Bcc = ToAddressList(message.Bcc);
            mime.mainEntity.Subject = message.Subject;
            // DateTime keeps the clock time as written in the header and drops its UTC offset.
            mime.mainEntity.Date = message.Date.DateTime;
            // MimeKit picks these from the body parts; each is null when the message has no such
            // part.
            mime.bodyText = message.TextBody;
            mime.bodyHtml = message.HtmlBody;
            return mime;
        }

        public void ToFile(string path)
        {
            MimeKit.MimeMessage message = new MimeKit.MimeMessage();
            AddAddresses(message.From, mainEntity.From);
            AddAddresses(message.To, mainEntity.To);
            AddAddresses(message.Cc, mainEntity.Cc);
            AddAddresses(message.Bcc, mainEntity.Bcc);
            message.Subject = mainEntity.Subject;
            // DateTime.MinValue is the unset default, and in that case the Date header is left as
            // MimeKit sets it.
            if (mainEntity.Date != DateTime.MinValue)
            {
                message.Date = mainEntity.Date;
            }
            message.Body = mainEntity.ToMimeKit();
            message.WriteTo(path);
        }

        private static AddressList ToAddressList(MimeKit.InternetAddressList source)
        {
            if (source.Count == 0)
            {
                return null;
            }
            AddressList list = new AddressList();
            // Mailboxes also yields the members of address groups, so the members are kept while
            // the group name is dropped.
            foreach (MimeKit.MailboxAddress mailbox in source.Mailboxes)
            {
                list.Add(new MailboxAddress(mailbox.Name, mailbox.Address));
            }
            return list;
        }

        /// <summary>An address that MimeKit cannot read (no valid mailbox) is left out.</summary>
        private static void AddAddresses(MimeKit.InternetAddressList target, AddressList source)
        {
            if (source == null)
            {
                return;
            }
            foreach (MailboxAddress address in source)
            {
                try
                {
                    // The MailboxAddress constructor parses the address text. The catch is per
                    // entry, so one failed address does not stop the rest of the list from being
                    // added.
                    target.Add(new MimeKit.MailboxAddress(address.DisplayName, address.EmailAddress));
                }
                catch (MimeKit.ParseException)
                {
                }
            }
        }
    }
}
