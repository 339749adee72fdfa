//*******************************************************************
//   ASPOSE
//*******************************************************************
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelraVia
{
    public partial class SaveData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gets message header info.
        /// </summary>
        public void GetMessageHeader(Mime tempmime, MapiMessage msg)
        {

            // Only the parsed MIME entities are read here; the MapiMessage is changed in place.
            // When the entity array is null, the message keeps the sender, recipients and dates
            // that the conversion already gave it.
            MimeEntity[] entities = tempmime.MimeEntities;
            if (entities != null)
            {

                // Every MIME entity is scanned, not only the main one. Sender and subject are
                // overwritten on each match, so the last entity that carries them wins. Cc, Bcc
                // and To recipients are appended, so a list repeated in several entities is added
                // more than once. The recipients the conversion already put in the table are
                // removed first, so they are not listed twice.
                msg.Recipients.Clear();
                // i is fixed at the entity count before the first pass, and j visits each entity
                // from index 0 in order.
                for (int i = entities.Length, j = 0; j < i; j++)
                {

                    // Each address list below sits in its own try, so a failure while reading From
                    // does not stop the Cc, Bcc, To and Subject steps for the same entity.
                    if (entities[j].From != null)
                    {
                        try
                        {
                            // From can hold several mailboxes. Each one that gets through
                            // overwrites SenderName and SenderEmailAddress, so the last usable
                            // From mailbox of the last entity that has one becomes the sender.
                            AddressList fromList = entities[j].From;

                            for (int k = 0; k < fromList.Count; k++)
                            {

                                if (fromList[k] != null)
                                {
                                    try
                                    {
                                        // An item that is not a MailboxAddress makes this cast
                                        // throw. The inner catch then skips only that item, and
                                        // the loop goes on with the next one.
                                        MailboxAddress fromAddress = (MailboxAddress)fromList[k];

                                        if (fromAddress != null)
                                        {
                                            // When there is no display name, the part of the
                                            // address before the "@" is used instead. For example,
                                            // an address whose user part is "sales" gets the
                                            // display name "sales". The name is written back into
                                            // the parsed entity as well.
                                            if (string.IsNullOrEmpty(fromAddress.DisplayName))
                                            {
                                                // The System.Net.Mail.MailAddress constructor throws
                                                // FormatException on a malformed address. That
                                                // mailbox is then skipped, so it never becomes the
                                                // sender.
                                                System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(fromAddress.EmailAddress);
                                                string localpart = address.User;
                                                fromAddress.DisplayName = localpart;
                                            }
                                            msg.SenderName = fromAddress.DisplayName;
                                            msg.SenderEmailAddress = fromAddress.EmailAddress;
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (System.Exception expre)
                        {
                        }
                    }
                    // Cc mailboxes follow the same steps as From: same cast, same local-part
                    // fallback and same per-item catch. The difference is that each one is
                    // appended to the recipient table instead of overwriting a value.
                    if (entities[j].Cc != null)
                    {
                        try
                        {
                            AddressList ccList = entities[j].Cc;

                            for (int k = 0; k < ccList.Count; k++)
                            {

                                if (ccList[k] != null)
                                {
                                    try
                                    {
                                        MailboxAddress ccAddress = (MailboxAddress)ccList[k];

                                        if (ccAddress != null)
                                        {
                                            if (string.IsNullOrEmpty(ccAddress.DisplayName))
                                            {
                                                System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(ccAddress.EmailAddress);
                                                string localpart = address.User;
                                                ccAddress.DisplayName = localpart;
                                            }
                                            // A mailbox whose display name was filled from its
                                            // local part is stored with that local part as its
                                            // recipient name.
                                            msg.Recipients.Add(ccAddress.EmailAddress, ccAddress.DisplayName, MapiRecipientType.MAPI_CC);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (System.Exception expre)
                        {
                        }
                    }
                    // Bcc mailboxes are handled like Cc and appended as MAPI_BCC.
                    if (entities[j].Bcc != null)
                    {
                        try
                        {
                            AddressList bccList = entities[j].Bcc;

                            for (int k = 0; k < bccList.Count; k++)
                            {

                                if (bccList[k] != null)
                                {
                                    try
                                    {
                                        MailboxAddress bccAddress = (MailboxAddress)bccList[k];

                                        if (bccAddress != null)
                                        {
                                            if (string.IsNullOrEmpty(bccAddress.DisplayName))
                                            {
                                                System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(bccAddress.EmailAddress);
                                                string localpart = address.User;
                                                bccAddress.DisplayName = localpart;
                                            }
                                            msg.Recipients.Add(bccAddress.EmailAddress, bccAddress.DisplayName, MapiRecipientType.MAPI_BCC);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (System.Exception expre)
                        {
                        }
                    }
                    // To mailboxes are handled like Cc and appended as MAPI_TO. Recipient types
                    // end up grouped by entity, not in header order.
                    if (entities[j].To != null)
                    {
                        try
                        {
                            AddressList toList = entities[j].To;

                            for (int k = 0; k < toList.Count; k++)
                            {

                                if (toList[k] != null)
                                {
                                    try
                                    {
                                        MailboxAddress toAddress = (MailboxAddress)toList[k];

                                        if (toAddress != null)
                                        {
                                            if (string.IsNullOrEmpty(toAddress.DisplayName))
                                            {
                                                System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(toAddress.EmailAddress);
                                                string localpart = address.User;
                                                toAddress.DisplayName = localpart;
                                            }
                                            msg.Recipients.Add(toAddress.EmailAddress, toAddress.DisplayName, MapiRecipientType.MAPI_TO);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (System.Exception expre)
                        {
                        }
                    }
                    // Any non-null subject, the empty string included, replaces the one taken from
                    // an earlier entity.
                    if (entities[j].Subject != null)
                    {
                        msg.Subject = entities[j].Subject;
                    }
                }
                // Both delivery time and submit time come from the main entity's Date, whichever
                // entity supplied the sender. These two lines are not inside a try, so an
                // exception here goes up to the caller.
                msg.DeliveryTime = tempmime.MainEntity.Date;
                msg.ClientSubmitTime = tempmime.MainEntity.Date;

            }


        }
        /// <summary>
        /// Adds mail to PST folder
        /// </summary>
        public void AddMail(string emlPath)
        {

            // Nothing is written unless a destination folder has been chosen. initFolder sets
            // destinationFolder, so it has to run before this method.
            if (destinationFolder != null)
            {

                // The same file is parsed twice. The Mime parse supplies headers, attachments and
                // bodies. The Aspose load is converted into the Unicode MapiMessage that is
                // finally stored.
                Mime mimemsg = Mime.Parse(emlPath);
                MimeEntity[] entities = mimemsg.MimeEntities;
                var email = Aspose.Email.MailMessage.Load(emlPath);
                MapiMessage mapiMsg = MapiMessage.FromMailMessage(email, MapiConversionOptions.UnicodeFormat);
                // With no MIME entities, the converted message is stored as the conversion
                // produced it: no header rewrite, read flag, attachment swap or body change.
                if (entities != null)
                {
                    try
                    {
                        // The order inside this try matters. If GetMessageHeader throws, the read
                        // flag and the removal of converted attachments are skipped, and the loop
                        // below adds the MIME attachments next to the converted ones.
                        GetMessageHeader(mimemsg, mapiMsg);
                        // Marks the stored message as read.
                        mapiMsg.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);

                        //    Remove any attachment in the email
                        foreach (MapiAttachment attch in mapiMsg.Attachments.ToList())

                        {
                            // The loop runs over a ToList copy, so removing from
                            // mapiMsg.Attachments does not change the collection being enumerated.
                            mapiMsg.Attachments.Remove(attch);
                        }

                        //Adding Mail attachs
                    }
                    catch
                    {
                    }

                    // Attachments are rebuilt from the Mime parse. Only parts with a
                    // Content-Disposition file name are taken, so parts without one, such as
                    // unnamed inline parts, are not attached.
                    int attachCount = mimemsg.Attachments.Length;
                    for (int k = 0; k < attachCount; k++)
                    {
                        if (mimemsg.Attachments[k].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                // The decoded Data is tried first. If Add throws, the
                                // still-encoded DataEncoded is stored under the same name instead.
                                // If that fails too, the attachment is dropped and the loop goes
                                // on.
                                mapiMsg.Attachments.Add(mimemsg.Attachments[k].ContentDisposition_FileName, mimemsg.Attachments[k].Data);
                            }
                            catch
                            {
                                try
                                {
                                    mapiMsg.Attachments.Add(mimemsg.Attachments[k].ContentDisposition_FileName, mimemsg.Attachments[k].DataEncoded);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    /// Get content 
                    try
                    {
                        // The body is chosen in this order: HTML, then plain text, then raw entity
                        // data. The first source that is non-null wins, even if it is empty.
                        if (mimemsg.BodyHtml != null)
                        {
                            mapiMsg.SetBodyContent(mimemsg.BodyHtml, BodyContentType.Html);
                        }
                        else if (mimemsg.BodyText != null)
                        {
                            // A plain-text body that contains an "{\rtf" marker is stored as RTF.
                            if (mimemsg.BodyText.Contains(@"{\rtf"))
                            {
                                // The check looks for the marker anywhere in the text, not only at
                                // its start, unlike extractTextFromRTF.
                                mapiMsg.SetBodyContent(mimemsg.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                mapiMsg.SetBodyContent(mimemsg.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            // Neither an HTML nor a text body was found. Each entity with data
                            // then sets the body in turn, so the last entity carrying data decides
                            // the RTF body.
                            int entityCount = mimemsg.MimeEntities.Length;
                            if (entityCount > 0)
                            {
                                for (int n = 0; n < entityCount; n++)
                                {
                                    var child = mimemsg.MimeEntities[n];
                                    if (child.Data != null)
                                    {
                                        byte[] databytes = child.Data;
                                        // The bytes are decoded as text by ByteArrayToString and
                                        // stored as RTF whatever they actually hold.
                                        mapiMsg.SetBodyContent(ByteArrayToString(databytes), BodyContentType.Rtf);
                                    }
                                }
                            }

                        }
                    }
                    catch
                    {
                    }
                }
                // This runs whenever destinationFolder is set, even if any of the steps above
                // failed, because every failure there is caught.
                destinationFolder.AddMessage(mapiMsg);

            }
        }
        /// <summary>
        /// Converting Array to String
        /// </summary>
        private static string ByteArrayToString(byte[] characters)
        {
            // StreamReader with no encoding reads UTF-8 and switches encoding when the bytes start
            // with a byte order mark. A null array makes the MemoryStream constructor throw
            // ArgumentNullException.
            using (var stream = new MemoryStream(characters))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();

        }
        /// <summary>
        /// Gives the plain text of RTF bytes, read as ByteArrayToString reads them. Text that is
        /// not RTF comes back as it is.
        /// </summary>
        private string extractTextFromRTF(byte[] data)
        {
            // StreamReader drops a leading byte order mark, so the RTF check below sees the first
            // real character.
            string text = ByteArrayToString(data);
            // Only text that begins exactly with this marker is treated as RTF. Leading spaces or
            // any other prefix leave the text unchanged.
            if (text.StartsWith(@"{\rtf"))
            {
                // The steps run in this order: RTF to HTML, tags stripped, entities decoded.
                // Decoding last keeps escaped text. For example, "&lt;b&gt;" in the HTML survives
                // stripping and becomes the visible text "<b>", instead of being removed as a tag.
                text = System.Net.WebUtility.HtmlDecode(RemoveTags(new MarkupConverter.MarkupConverter1().ConvertRtfToHtml(text)));
            }
            return text;
        }
        /// <summary>
        /// Strips markup tags (anything between angle brackets) from the text; null gives "".
        /// </summary>
        private string RemoveTags(string text)
        {
            // Each "<" through the next ">" is removed. For example, "a<b>c" gives "ac", and "3 <
            // 4 > 2" gives "3  2". A "<" with no later ">" stays.
            return text == null ? "" : Regex.Replace(text, "<[^>]*>", "");
        }
        /// <summary>
        /// Drops the characters a Windows file name may not hold, so the result is one file or
        /// directory name; null gives "".
        /// </summary>
        internal static string RemoveSpecialCharacters(string name)
        {
            // Control characters and \ / : * ? " < > |
            return name == null ? "" : Regex.Replace(name, "[\\x00-\\x1f\\\\/:*?\"<>|]", "");
        }
        /// <summary>
        /// Gives 0 for null: the NullReferenceException from text.Length is caught, and length
        /// keeps its initial value.
        /// </summary>
        private int GetStringLength(string text)
        {
            int length = 0;
            try
            {
                length = text.Length;
            }
            catch
            {
            }
            return length;
        }
        /// <summary>
        /// convert dirty html to clean html
        /// </summary>
        private string CleanHtml(string html) // Remove useless HTML tags
        {
            // Each replacement is an exact, case-sensitive match, so the same tag with other
            // spacing, quoting or case stays in the html. A null html throws
            // NullReferenceException at this first call.
            html = html.Replace("<meta name=Generator content=\"Microsoft Word 15 (filtered)\">", "");
            html = html.Replace("<meta name=Originator content=\"Microsoft Word 15\">", "");
            html = html.Replace("<meta name=ProgId content=Word.Document>", "");
            html = html.Replace("<link rel=File-List", "");
            html = html.Replace("<!--[if gte mso 9]><xml>", "");
            // Only the conditional-comment markers are removed. The content between them stays in
            // the html and is no longer hidden inside a comment.
            html = html.Replace("<!--[if !mso]>", "");
            html = html.Replace("<![endif]-->", "");
            html = html.Replace("<!--[if gte mso 9]><xml>", "");
            // Strips the " mso-" prefix that follows a space, so " mso-bidi-font-size:11pt"
            // becomes "bidi-font-size:11pt". A property written right after ";" or a quote, with
            // no space, keeps its prefix.
            html = html.Replace(" mso-", "");
            // Only empty Word paragraphs written exactly as <o:p>&nbsp;</o:p> are removed.
            return html.Replace("<o:p>&nbsp;</o:p>", string.Empty);
        }
        /// <summary>
        /// Save attachment with data and file path
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            // FileMode.Create replaces an existing file of the same name and truncates it before
            // the write.
            try
            {
                // Open file for writing; the using block closes it when the write throws too
                using (System.IO.FileStream _FileStream =
    new System.IO.FileStream(_FileName, System.IO.FileMode.Create,
    System.IO.FileAccess.Write))
                {
                    // Writes a block of bytes to this stream using data from
                    // a byte array.
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);


                    // close file stream
                    _FileStream.Close();
                }
                // true is returned only after the whole array was written. A null array, a bad
                // path or an I/O error goes to the catch, is written to the console, and gives
                // false.
                return true;

            }

            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}",
                    _Exception.ToString());
            }


            // error occured, return false
            return false;
        }
        /// <summary>
        /// Create folder/folders in PST
        /// Returns the path
        /// </summary>
        public string initFolder(string FolderPath)
        {
            try
            {
                // "@@n" markers and newlines are removed from the whole path before it is split.
                // Only a non-empty path is cleaned.
                if (!string.IsNullOrEmpty(FolderPath))
                {
                    FolderPath = FolderPath.Replace("@@n", "");
                    FolderPath = FolderPath.Replace(@"@@n", "");
                    // Carriage returns are kept; only "\n" is removed.
                    FolderPath = FolderPath.Replace("\n", "");
                }
                // A null path throws here. The catch then leaves destinationFolder unchanged.
                string[] names = FolderPath.Split(Path.DirectorySeparatorChar);

                // The walk starts at the root folder of the open store. With no store opened this
                // throws, and the outer catch skips the walk.
                FolderInfo parentFolder = outputStorage.RootFolder;


                // Each path segment moves one level deeper. For "Archive\Work", the root's child
                // "Archive" is found or created, then "Work" is found or created under it, and the
                // result is the destination.
                foreach (string name in names)
                {
                    if (outputStorage != null)
                    {
                        try
                        {
                            IEnumerable<FolderInfo> myFolderq = parentFolder.EnumerateFolders();
                            bool exists = false;
                            // Names are compared exactly, including case. There is no break, so
                            // when several children have the same display name the last one listed
                            // is used.
                            foreach (FolderInfo myFolder in myFolderq)
                            {
                                if (myFolder.DisplayName == name)
                                {
                                    exists = true;
                                    parentFolder = myFolder;
                                }
                            }
                            if (exists == false)
                            {
                                // AddSubFolder is called without a container class, unlike
                                // AddFolder, which passes one.
                                parentFolder = parentFolder.AddSubFolder(name);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // The destination folder changes only once the whole path has been walked. AddMail
                // then writes into it.
                destinationFolder = parentFolder;
            }
            catch
            {
            }
            // This line is outside the try. If destinationFolder was never set and the walk
            // failed, the call throws to the caller.
            return destinationFolder.RetrieveFullPath();

        }
        /// <summary>
        /// Create PST File
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            // Both branches assign destinationStoreName, so the PSTStoreName argument is always
            // replaced.
            if (checkBoxSplit.Checked == true)
            {
                PSTStoreName = destinationStoreName;
            }
            else
            {
                PSTStoreName = destinationStoreName;
            }

            // An existing file is opened with the second argument set to true, so new folders and
            // messages go into it. Otherwise a new Unicode-format store is created at the path.
            if (!System.IO.File.Exists(Path))
            {
                outputStorage = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                outputStorage = PersonalStorage.FromFile(Path, true);
            }
            // The display name and the predefined folders are set only when the store name is not
            // empty. An empty name leaves the store as created or opened.
            if (PSTStoreName != "")
            {

                outputStorage.Store.ChangeDisplayName(PSTStoreName);
                // All seven folders are created in one try. If one call throws, the folders after
                // it are not created, and the ones before it stay.
                try
                {
                    /// Create all Outlook predefinerd folders, to access them use folderName = "your_PST_path"\Calendar
                    outputStorage.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                    outputStorage.CreatePredefinedFolder("Deleted Items", StandardIpmFolder.DeletedItems);
                    outputStorage.CreatePredefinedFolder("Drafts", StandardIpmFolder.Drafts);
                    outputStorage.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                    outputStorage.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                    outputStorage.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                    outputStorage.CreatePredefinedFolder("Junk Email", StandardIpmFolder.JunkEmail);
                }
                catch
                {

                }
            }

        }
        /// <summary>
        /// Returns a store path in destinationPath that does not exist yet, so CreatePST starts an
        /// empty store: the store name, then "_n" from fileCounter once that name is taken. The
        /// path is kept in currentPstFilePath, whose size the split check reads.
        /// </summary>
        private string getPSTPath(string folder)
        {
            // The folder text is appended straight after the store name, with no separator, and
            // then stripped of characters a file name may not hold. destinationPath is joined with
            // a backslash.
            string name = destinationPath + "\\" + RemoveSpecialCharacters(DestinationStoreName + folder);
            currentPstFilePath = name + ".pst";
            // fileCounter is a field and is not reset here, so suffixes go on from the last value.
            // For example, with the counter at 2 and "Name.pst" present, the next candidate is
            // "Name_3.pst". When "Name.pst" is free, it is returned whatever the counter holds.
            while (File.Exists(currentPstFilePath))
            {
                fileCounter++;
                currentPstFilePath = name + "_" + fileCounter + ".pst";
            }
            return currentPstFilePath;
        }
        /// <summary>
        /// Dispose Streams
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                // Any exception is swallowed, including the one thrown when no store was ever
                // opened. outputStorage keeps its reference after this call.
                outputStorage.Dispose();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Add folder to PST by folderPath
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            // Applies the same marker and newline cleanup as initFolder. A null path skips it and
            // then throws at the Split below, because this method has no outer try.
            if (!string.IsNullOrEmpty(folderPath))
            {
                folderPath = folderPath.Replace("@@n", "");
                folderPath = folderPath.Replace(@"@@n", "");
                folderPath = folderPath.Replace("\n", "");
            }
            string[] names = folderPath.Split(Path.DirectorySeparatorChar);

            // Only the capitalized and the all-lowercase spellings are mapped. For example,
            // "Calendar" and "calendar" become "appointment", while "CALENDAR" or "mail" pass
            // through unchanged to AddSubFolder.
            if (FolderType == "Note" || FolderType == "note")
            {
                FolderType = "notes";
            }
            else if (FolderType == "Calendar" || FolderType == "calendar")
            {
                FolderType = "appointment";
            }
            else if (FolderType == "Task" || FolderType == "task")
            {
                FolderType = "task";
            }
            else if (FolderType == "Journal" || FolderType == "journal")
            {
                FolderType = "journal";
            }
            else if (FolderType == "Contact" || FolderType == "contact")
            {
                FolderType = "contact";
            }

            //********Add folder tot hte PST****
            FolderInfo parentFolder = outputStorage.RootFolder;

            // Every segment is found or created in turn, as in initFolder. The difference is that
            // missing folders are created with a container class.
            foreach (string folderName in names)
            {
                if (outputStorage != null)
                {
                    try
                    {
                        IEnumerable<FolderInfo> subFolders = parentFolder.EnumerateFolders();
                        bool exists = false;
                        foreach (FolderInfo subFolder in subFolders)
                        {
                            // The exact-name match and the last-match rule from initFolder apply
                            // here too.
                            if (subFolder.DisplayName == folderName)
                            {
                                exists = true;
                                parentFolder = subFolder;
                            }
                        }
                        if (exists == false)
                        {
                            // FolderType is chosen from the name of the first missing folder only,
                            // when none was given. After that it is no longer "", so every deeper
                            // missing folder gets the same type. For example, "Calendar\Work" with
                            // both missing creates two "appointment" folders.
                            if (FolderType == "")
                            {

                                if (folderName == "Inbox")
                                {
                                    FolderType = "mail";
                                }
                                else if (folderName == "drafts")
                                {
                                    FolderType = "task";
                                }
                                else if (folderName == "Deleted Items")
                                {
                                    FolderType = "mail";
                                }
                                else if (folderName == "Calendar")
                                {
                                    FolderType = "appointment";
                                }
                                else if (folderName == "Contacts")
                                {
                                    FolderType = "contact";
                                }
                                else if (folderName == "Journal")
                                {
                                    FolderType = "journal";
                                }
                                else
                                {
                                    FolderType = "mail";
                                }

                            }

                            // The new folder becomes the parent for the next segment, so the rest
                            // of the path is built beneath it.
                            parentFolder = parentFolder.AddSubFolder(folderName, FolderType);


                        }
                    }
                    catch
                    {

                    }
                }
            }
            // Returns the root folder's path, not the folder just reached. destinationFolder is
            // not changed, so AddMail still writes to the folder initFolder chose.
            return outputStorage.RootFolder.RetrieveFullPath();

        }
        /// <summary>
        /// Create Mail Entries
        /// </summary>
        private string CreateEmlFile(string EmlFilePath, string SubjectName, string mailContent, string mailContenttype, List<AttachmentList> attachList, string from, string to, string cc, string bcc, string datetime, string subject)
        {
            // Holds only the last attachment's file name and is not returned. The result is always
            // EmlFilePath.
            string filename = "";

            try
            {
                Mime mimeMsg = new Mime();

                MimeEntity mainEntity = mimeMsg.MainEntity;

                // The To list is always created, even when it stays empty. From, Cc and Bcc lists
                // exist only when their strings are non-empty.
                mainEntity.To = new AddressList();

                // A null to throws here. The outer catch then skips the rest, so no file is
                // written, yet the path is still returned.
                to = to.Trim();
                if (to != "")
                {
                    // The whole To loop shares one try. An entry that throws stops the entries
                    // after it, but the ones already added stay.
                    try
                    {
                        // Create a multiple string separated by semicolon using split() function
                        string[] multicast = System.Text.RegularExpressions.Regex.Split(to, ";");

                        // Loop and get all the value in the multicast 
                        foreach (string data in multicast)
                        {
                            // Entries are split on ";" but not trimmed, so in "a; b" the second
                            // entry keeps its leading space.
                            if (data != "")
                            {
                                // The pattern has no regex metacharacters, so it splits on the
                                // literal "@@n". For example, "x@@ny" gives the parts "x" and "y".
                                string[] split = System.Text.RegularExpressions.Regex.Split(data, "@@n");

                                int partCount = 0;
                                string mail_to = "";
                                string adds = "";
                                partCount = split.Length;

                                // An entry without the marker is passed whole as the one-argument
                                // mailbox.
                                if (partCount == 1)
                                {
                                    mainEntity.To.Add(new MailboxAddress(data));
                                }
                                else
                                {
                                    if (partCount > 1)
                                    {
                                        mail_to = split[0];
                                        // Only the first two parts are used. Text after a second
                                        // "@@n" is ignored.
                                        adds = split[1];
                                        // Newlines are removed from the second part only.
                                        adds = adds.Replace("\n", "");
                                    }
                                    // When both parts are equal, the one-argument form is used, so
                                    // the same text is not stored twice.
                                    if (mail_to == adds)
                                    {
                                        mainEntity.To.Add(new MailboxAddress(mail_to));
                                    }
                                    else
                                    {
                                        mainEntity.To.Add(new MailboxAddress(mail_to, adds));
                                    }
                                }
                            }
                        }


                    }
                    catch
                    {
                    }
                }
                if (from != "")
                {
                    try
                    {
                        // Unlike To, the From list is created only inside this try and only when
                        // from is non-empty. A null from gets an empty list, because its Trim
                        // throws inside this try.
                        mainEntity.From = new AddressList();
                        from = from.Trim();
                        // Create a multiple string separated by semicolon using split() function
                        string[] multicast = Regex.Split(from, ";");

                        // Loop and get all the value in the multicast 
                        foreach (string fromdata in multicast)
                        {
                            if (fromdata != "")
                            {
                                // From entries use the same "@@n" split and the same equal-parts
                                // rule as To.
                                string[] split = Regex.Split(fromdata, "@@n");
                                
                                int partCount = 0;
                                partCount = split.Length;

                                if (partCount == 1)
                                {
                                    mainEntity.From.Add(new MailboxAddress(fromdata));
                                }
                                else
                                {
                                    string from_add = "";
                                    string adds = "";
                                    if (partCount > 1)
                                    {
                                        from_add = split[0];
                                        adds = split[1];
                                        adds = adds.Replace("\n", "");
                                    }
                                    if (from_add == adds)
                                    {
                                        mainEntity.From.Add(new MailboxAddress(from_add));
                                    }
                                    else
                                    {
                                        mainEntity.From.Add(new MailboxAddress(from_add, adds));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // If cc is not empty, Split the cc into array and add into the multitc email recipients string name
                // loop and add into the mail cc recipient column value
                if (cc != "")
                {
                    try
                    {
                        // Cc entries follow the same trimming, splitting and "@@n" rules as To,
                        // each in a try of its own.
                        mainEntity.Cc = new AddressList();
                        cc = cc.Trim();
                        // Create a multiple string separated by semicolon using split() function
                        string[] multicast = Regex.Split(cc, ";");

                        // Loop and get all the value in the multicast 
                        foreach (string datacc in multicast)
                        {
                            if (datacc != "")
                            {
                                string[] split = Regex.Split(datacc, "@@n");

                                int partCount = 0;
                                partCount = split.Length;

                                if (partCount == 1)
                                {
                                    mainEntity.Cc.Add(new MailboxAddress(datacc));
                                }
                                else
                                {
                                    string cc_add = "";
                                    string adds = "";
                                    if (partCount > 1)
                                    {
                                        cc_add = split[0];
                                        adds = split[1];
                                        adds = adds.Replace("\n", "");
                                    }
                                    if (cc_add == adds)
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(cc_add));
                                    }
                                    else
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(cc_add, adds));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // If bcc is not empty, Split the bcc into array and add into the multitc email recipients string name
                // loop and add into the mail bcc recipient column value
                if (bcc != "")
                {
                    try
                    {
                        // Bcc entries follow the same trimming, splitting and "@@n" rules as To,
                        // each in a try of its own.
                        mainEntity.Bcc = new AddressList();
                        bcc = bcc.Trim();
                        // Create a multiple string separated by semicolon using split() function
                        string[] multicast = Regex.Split(bcc, ";");

                        // Loop and get all the value in the multicast 
                        foreach (string databcc in multicast)
                        {

                            if (databcc != "")
                            {
                                string[] split = Regex.Split(databcc, "@@n");

                                int partCount = 0;
                                partCount = split.Length;
                                if (partCount == 1)
                                {
                                    mainEntity.Bcc.Add(new MailboxAddress(databcc));
                                }
                                else
                                {
                                    string bcc_add = "";
                                    string adds = "";
                                    if (partCount > 1)
                                    {
                                        bcc_add = split[0];
                                        adds = split[1];
                                        adds = adds.Replace("\n", "");
                                    }
                                    if (bcc_add == adds)
                                    {
                                        mainEntity.Bcc.Add(new MailboxAddress(bcc_add));
                                    }
                                    else
                                    {
                                        mainEntity.Bcc.Add(new MailboxAddress(bcc_add, adds));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (datetime != null && datetime != "")
                    try
                    {
                        // DateTime.Parse uses the current culture, so the same text can give
                        // different dates on different systems. Text that cannot be parsed leaves
                        // the Date header unset.
                        mainEntity.Date = DateTime.Parse(datetime);
                    }
                    catch
                    {
                    }

                if (subject != null)
                    mainEntity.Subject = subject;


                try
                {
                    // The message is always multipart/mixed. Attachments are added first and the
                    // body part last, so the body is the final child entity.
                    mainEntity.ContentType = MediaType_enum.Multipart_mixed;


                    // A null attachList throws here. This try catches it, so there are no
                    // attachments, but the body is still added below.
                    if (attachList.Count != 0)
                    {
                        foreach (AttachmentList attachItem in attachList)
                        {
                            if (attachItem != null)
                            {
                                // Only the file-name part of the path becomes the attachment name.
                                // A directory in the path is not included.
                                filename = Path.GetFileName(attachItem.filepath);
                                MimeEntity attachEntity = mainEntity.ChildEntities.Add();
                                attachEntity.ContentType = MediaType_enum.Application_octet_stream;
                                attachEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                attachEntity.ContentDisposition_FileName = filename;
                                // The part is base64-encoded from the file's bytes. If the read
                                // throws, the loop ends, the part just added stays without data,
                                // and later attachments are skipped.
                                attachEntity.DataFromFile(attachItem.filepath);
                            }
                        }
                    }
                }
                catch
                {
                }

                try // when there is exception, proceed with main content
                {

                    // Main entity
                    MimeEntity bodyEntity = mainEntity.ChildEntities.Add();
                    // Only the exact values "TXT" and "HTML" fill the body. Any other value, or
                    // null, leaves the added body part without a content type or text.
                    if (mailContenttype == "TXT")
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_plain;
                        // Quoted-printable keeps mostly-ASCII text readable in the file while
                        // still carrying other characters.
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;


                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;

                        bodyEntity.DataText = mailContent;
                    }
                    else if (mailContenttype == "HTML")
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_html;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;

                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;

                        bodyEntity.DataText = mailContent;
                    }
                }
                catch { }
                // A failed write is caught by the outer catch. The path is returned either way, so
                // the result does not show whether the file exists.
                mimeMsg.ToFile(EmlFilePath);

            }
            catch { }

            return EmlFilePath;
        }
        /// <summary>
        /// Decode the UTF-8 content
        /// </summary>
        private static string ReadUtf8File(string fileName)
        {
            var content = "";
            StreamReader reader;
            char ch;
            int count = 0;
            // The true argument turns on byte-order-mark detection. A UTF-16 or UTF-32 mark
            // overrides the given UTF-8.
            reader = new StreamReader(fileName, Encoding.UTF8, true);
            // The using block disposes the reader when a read throws too. An empty file gives "".
            using (reader)
            {
                while (!reader.EndOfStream)
                {
                    // Read gives one UTF-16 code unit per call. Casting it to char keeps surrogate
                    // pairs as two units appended in order.
                    ch = (char)reader.Read();
                    // NUL characters are dropped and everything else is kept. For example, "a\0b"
                    // gives "ab".
                    if (Convert.ToInt32(ch) != 0)
                    {
                        content = content + ch;
                    }
                    count++;
                }
                // Closing the reader here and disposing it again when the using block ends both
                // act on the same reader. Disposing a StreamReader more than once has no further
                // effect.
                reader.Close();
                reader.Dispose();
            }
            return content;
        }
    }
}
