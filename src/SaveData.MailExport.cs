/*
 * Exports the mail documents of one Domino database view, one message at a time, to separate files
 * or to a single mailbox file, from whatever thread calls it. ExportMails walks the view entries
 * by position. For each entry it gathers the body from the MIME tree or the Body item, reads the
 * header items and extracts $FILE attachments into a temporary folder for that row. Unless the
 * date filter rejects the message, it builds one through CreateEmlFile and routes it by
 * exportFormat. The fields database, exportFormat, SoftwareAs, tempPath and isCancelled are read
 * during the loop. Progress goes to the form's controls through Invoke when the caller is off the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using Domino;

using WelraVia;

using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Mapi;

namespace WelraVia
{
    public partial class SaveData : Form
    {
        #region Methods

        #region Extraction
        /// <summary>
        /// method to read all the messages in the NSF file and save them as asked
        /// </summary>
        /// <param name="viewname">view to read from the DB </param>
        /// <param name="path">path to save to, if relevant</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportMails(string viewname, string path)
        {
            // Each row sets this to "TXT" or "HTML" before it is passed on, so this starting value
            // never reaches CreateEmlFile.
            string type = "plain";
            // The number of rows the loop processes. It is fixed below once the view size and
            // SoftwareAs are known.
            int countM = 0;
            // One writer is shared by all rows so that every message goes into the same mbox file.
            // It is created only for the MBOX format and stays null for the others.
            MboxrdStorageWriter writer = null;

            // An exception outside the per-row handling ends the whole export silently, with no
            // status text set.
            try
            {
                // With no open database nothing is exported, and the UI controls are not touched.
                if (database != null)
                {
                    // The view is looked up by the name exactly as passed in.
                    NotesView notesView = database.GetView(viewname);
                    List<WelraVia.AttachmentList> attachlist = new List<WelraVia.AttachmentList>();

                    // AllEntries is read once. Rows are then fetched by position through
                    // GetNthEntry, whose positions start at 1.
                    NotesViewEntryCollection notesViewCollection = notesView.AllEntries;

                    // The bar maximum is never set below 100, which keeps progressBar.Value =
                    // rowCount within range. For example, 12 entries give Maximum 100, and 250
                    // entries give Maximum 250. The control must be touched on its owning thread,
                    // which is why the Invoke branch exists.
                    if (folderTree.InvokeRequired)
                    {
                        // Invoke runs the delegate on the control's thread and waits for it, so
                        // Maximum is set before the first row updates the bar.
                        folderTree.Invoke((MethodInvoker)delegate
                        {
                            if (notesViewCollection.Count > 100)
                            {
                                progressBar.Maximum = notesViewCollection.Count;
                            }
                            else
                            {
                                progressBar.Maximum = 100;
                            }
                        });
                    }
                    else
                    {
                        if (notesViewCollection.Count > 100)
                        {
                            progressBar.Maximum = notesViewCollection.Count;
                        }
                        else
                        {
                            progressBar.Maximum = 100;
                        }
                    }
                    // For the SoftwareAs value tested here, at most 30 entries are processed. For
                    // example, 45 entries give countM 30 and 12 entries give 12. Any other
                    // SoftwareAs value processes every entry.
                    if (SoftwareAs == "Outlook 365")
                    {
                        if (notesViewCollection.Count > 30)
                        {
                            countM = 30;
                        }
                        else
                        {
                            countM = notesViewCollection.Count;
                        }
                    }
                    else
                    {
                        countM = notesViewCollection.Count;
                    }

                    if (exportFormat == "MBOX")
                    {
                        // The mbox file is named after the view. For example, path C:\out and view
                        // Inbox give C:\out\Inbox.mbox.
                        string mboxFilename = path + "\\" + viewname + ".mbox" ;
                        writer = new MboxrdStorageWriter(mboxFilename, true);
                    }


                    // rowCount starts at 1 to match GetNthEntry. It also serves as the progress
                    // value, the suffix of the attachment folder and the suffix that keeps output
                    // file names unique.
                    for (int rowCount = 1; rowCount <= countM; rowCount++)
                    {
                        // Each row has its own catch. A failure skips the rest of that row,
                        // including its progress update, and the loop goes on with the next
                        // position.
                        try
                        {
                            // Cancellation is checked only at the start of a row, so the current
                            // message is finished first. After the break, the MBOX writer is still
                            // disposed below.
                            if (isCancelled == true)
                            {
                                break;
                            }
                            // These are reset for each row so that no body text carries over from
                            // the previous message.
                            string text_mail = "";
                            string html_mail = "";
                            string rtf_mail = "";

                            try
                            {
                                // A null entry at this position skips the body pass. The header
                                // pass below fetches the same position again on its own.
                                NotesViewEntry nvm_mail = notesViewCollection.GetNthEntry(rowCount);
                                if (nvm_mail != null)
                                {
                                    NotesDocument ndm_mail_doc = nvm_mail.Document;
                                    // Only the item named Body is read. A document without one
                                    // keeps both bodies empty.
                                    NotesItem ndm_mail_body = ndm_mail_doc.GetFirstItem("Body");
                                    string bodyText = "";
                                    if (ndm_mail_body != null)
                                    {
                                        // A null result sends control to the else branch further
                                        // down, which reads the item's Text into html_mail
                                        // instead.
                                        NotesMIMEEntity nm_body_entity_mail = ndm_mail_body.GetMIMEEntity();
                                        if (nm_body_entity_mail != null)
                                        {
                                            // ContentType holds the major type only, so every
                                            // multipart subtype takes this branch. Any other
                                            // top-level type is handled as a single part.
                                            if (nm_body_entity_mail.ContentType.ToLower() == "multipart")
                                            {
                                                NotesMIMEEntity next_mime;
                                                // This is a depth-first walk of the MIME tree: first
                                                // the child, then the next sibling, then the next
                                                // sibling of the nearest ancestor that has one. Plain
                                                // parts are appended to the text body and html parts
                                                // to the HTML body.
                                                for (NotesMIMEEntity mime = nm_body_entity_mail.GetFirstChildEntity(); mime != null; mime = next_mime)
                                                {

                                                    // UUENCODE parts pass through RemoveTags before use,
                                                    // while other encodings are taken as they are. Parts
                                                    // whose subtype is neither plain nor html add
                                                    // nothing to either body, although the walk still
                                                    // descends into them.
                                                    if (mime.Encoding.ToString() == "UUENCODE")
                                                    {
                                                        if (mime.ContentSubType.ToLower() == "plain")
                                                        {
                                                            text_mail = mime.ContentAsText;
                                                            text_mail = RemoveTags(text_mail);
                                                            // Each carriage return becomes a <br/> marker, and
                                                            // then a marker followed directly by
                                                            // Environment.NewLine is removed. Example: "a\r\nb"
                                                            // becomes "a<br/>\nb". With NewLine "\r\n", the
                                                            // second replace then finds no match.
                                                            text_mail = text_mail.Replace("\r", "<br/>");
                                                            text_mail = text_mail.Replace("<br/>" + Environment.NewLine, "");
                                                            // bodyText collects every plain part in tree order,
                                                            // while text_mail holds only the latest one.
                                                            bodyText += text_mail;
                                                        }
                                                        else if (mime.ContentSubType.ToLower() == "html")
                                                        {
                                                            text_mail = mime.ContentAsText;
                                                            html_mail += RemoveTags(text_mail);
                                                        }
                                                    }
                                                    else if (mime.ContentSubType.ToLower() == "plain")
                                                    {
                                                        text_mail = mime.ContentAsText;
                                                        text_mail = text_mail.Replace("\r", "<br/>");
                                                        text_mail = text_mail.Replace("<br/>" + Environment.NewLine, "");
                                                        bodyText += text_mail;
                                                    }
                                                    else if (mime.ContentSubType.ToLower() == "html")
                                                    {
                                                        html_mail += mime.ContentAsText;
                                                    }

                                                    // The climb ends with null once no ancestor has a
                                                    // next sibling, and that ends the loop. Example:
                                                    // under the root, children A (with child A1) and B
                                                    // are visited as A, A1, then B, which is reached by
                                                    // climbing from A1 to A.
                                                    next_mime = mime.GetFirstChildEntity();
                                                    if (next_mime == null)
                                                    {
                                                        next_mime = mime.GetNextSibling();
                                                        if (next_mime == null)
                                                        {
                                                            next_mime = mime.GetParentEntity();
                                                            while (next_mime != null && next_mime.GetNextSibling() == null)
                                                            {
                                                                next_mime = next_mime.GetParentEntity();
                                                            }
                                                            if (next_mime != null)
                                                            {
                                                                next_mime = next_mime.GetNextSibling();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A single-part body handles the same two subtypes.
                                                // Unlike the multipart case, a plain body that is
                                                // not UUENCODE replaces bodyText instead of being
                                                // appended to it.
                                                if (nm_body_entity_mail.Encoding.ToString() == "UUENCODE")
                                                {
                                                    // An error while reading this part is ignored, and
                                                    // bodyText and html_mail keep whatever they held
                                                    // before.
                                                    try
                                                    {
                                                        if (nm_body_entity_mail.ContentSubType.ToLower() == "plain")
                                                        {
                                                            text_mail = nm_body_entity_mail.ContentAsText;
                                                            text_mail = RemoveTags(text_mail);
                                                            text_mail = text_mail.Replace("\r", "<br/>");
                                                            text_mail = text_mail.Replace("<br/>" + Environment.NewLine, "");
                                                            bodyText += text_mail;
                                                        }
                                                        else if (nm_body_entity_mail.ContentSubType.ToLower() == "html")
                                                        {
                                                            text_mail = nm_body_entity_mail.ContentAsText;
                                                            html_mail += RemoveTags(text_mail);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        if (nm_body_entity_mail.ContentSubType.ToLower() == "plain")
                                                        {
                                                            bodyText = nm_body_entity_mail.ContentAsText;
                                                        }
                                                        else if (nm_body_entity_mail.ContentSubType.ToLower() == "html")
                                                        {
                                                            html_mail += nm_body_entity_mail.ContentAsText;
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }

                                                if (bodyText == null)
                                                {
                                                    bodyText = ndm_mail_body.Text;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A Body that is not MIME is read through the item's
                                            // Text and kept as the HTML candidate. If that read
                                            // throws, html_mail stays empty.
                                            try
                                            {
                                                html_mail = ndm_mail_body.Text;
                                            }
                                            catch { }
                                        }
                                        // The plain text moves into text_mail and the HTML into
                                        // rtf_mail, which is what the body choice below reads. A
                                        // document without a Body item never reaches these
                                        // assignments.
                                        text_mail = bodyText;
                                        rtf_mail = html_mail;
                                    }
                                }
                                nvm_mail = null;
                            }
                            catch (Exception ex)
                            {
                                // Because rtf_mail is set only at the end of the try, a failure in
                                // the body pass leaves both bodies empty. The header pass still
                                // runs.
                                text_mail = "";
                            }

                            // The entry is fetched again at the same position, and header failures
                            // are handled apart from body failures.
                            NotesViewEntry nvm = notesViewCollection.GetNthEntry(rowCount);
                            string subject = "";
                            string to = "";
                            string cc = "";
                            string bcc = "";
                            string from = "";

                            string strTime = "";
                            string attachment_list = "";
                            if (nvm != null)
                            {
                                try
                                {
                                    NotesDocument ndm = nvm.Document;
                                    subject = Form1.GetItemText(ndm.GetItemValue("Subject"));
                                    // Recipients and sender come from the Raw variants of the
                                    // address items, each passed through Form1.GetItemText.
                                    to = Form1.GetItemText(ndm.GetItemValue("ToRaw"));
                                    cc = Form1.GetItemText(ndm.GetItemValue("CCRaw"));
                                    bcc = Form1.GetItemText(ndm.GetItemValue("BCCRaw"));
                                    from = Form1.GetItemText(ndm.GetItemValue("SentByRaw"));
                                    strTime = Form1.GetItemText(ndm.GetItemValue("PostedDate"));
                                    try
                                    {
                                        if (from.Contains("CN="))
                                        {
                                            // This keeps the display name from a canonical
                                            // "CN=name/OU=.../O=..." sender: the text after "CN=",
                                            // then anything from the first "/" onward is removed.
                                            Regex regExp = new Regex("CN=(.*)");
                                            // Example: "CN=Sam/OU=Sales/O=Org" matches with group
                                            // 1 "Sam/OU=Sales/O=Org". The split at "/" then leaves
                                            // "Sam".
                                            Match match = regExp.Match(from);
                                            from = match.Groups[1].ToString();
                                            if (from.Contains("/"))
                                            {
                                                string[] split = Regex.Split(from, "/");
                                                from = split[0];
                                            }
                                        }
                                    }
                                    catch { }

                                    // An empty PostedDate falls back to the $$ModCurDateTime item.
                                    // If both are empty, strTime stays empty and the date filter
                                    // cannot reject the message.
                                    if (strTime == "" || strTime == null)
                                    {
                                        strTime = Form1.GetItemText(ndm.GetItemValue("$$ModCurDateTime"));
                                    }


                                    attachment_list = "";
                                    // The list is rebuilt for each row so that one message's
                                    // attachments are not attached to the next.
                                    attachlist = new List<WelraVia.AttachmentList>();
                                    if (ndm.HasEmbedded == true)
                                    {
                                        object[] items = ndm.Items;
                                        foreach (NotesItem item in items)
                                        {
                                            // Only items named $FILE are treated as attachments.
                                            // The first value of each is the stored file name,
                                            // which is used to record the attachment and to fetch
                                            // it for extraction.
                                            if (item.Name.Equals("$FILE"))
                                            {
                                                object[] values = item.Values;
                                                attachment_list += values[0].ToString() + "|";

                                                string Fileloadpath = values[0].ToString();
                                                // Each row extracts into its own folder, named
                                                // tempPath followed directly by the row number, so
                                                // attachments with the same name in different
                                                // messages do not overwrite each other. Example:
                                                // tempPath C:\tmp and row 7 give C:\tmp7\report.pdf.
                                                string tempPath1 = tempPath + rowCount.ToString();
                                                System.IO.Directory.CreateDirectory(tempPath1);
                                                // Path.GetFileName keeps only the last segment of
                                                // the stored name, so a name that carries a
                                                // directory part still lands inside the row folder.
                                                string extractedPath = tempPath1 + "\\" + Path.GetFileName(values[0].ToString());
                                                WelraVia.AttachmentList attachments_list = new WelraVia.AttachmentList();
                                                attachments_list.fileName = Fileloadpath;
                                                attachments_list.filepath = extractedPath;
                                                attachlist.Add(attachments_list);
                                                // If extraction throws, the catch below stops the
                                                // rest of the header and attachment reading for this
                                                // row, but the fields already read are kept.
                                                ndm.GetAttachment(values[0].ToString()).ExtractFile(extractedPath);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                            nvm = null;


                            // For a non-empty plain body, line breaks, tabs and control characters
                            // are removed, so words on either side of them are joined. Form feed
                            // becomes ".". Earlier line breaks survive only as the <br/> markers
                            // inserted above. The body is then written as text, or else the HTML
                            // kept in rtf_mail as HTML.
                            if (!String.IsNullOrEmpty(text_mail))
                            {
                                type = "TXT";
                                text_mail = text_mail.Replace("\n", "");
                                text_mail = text_mail.Replace("\r", "");
                                text_mail = text_mail.Replace("\b", "");
                                text_mail = text_mail.Replace("\t", "");
                                text_mail = text_mail.Replace("\f", ".");
                                text_mail = text_mail.Replace("\v", "");
                                text_mail = text_mail.Replace("\0", "");
                                text_mail = text_mail.Replace("\a", "");
                                text_mail = text_mail.Replace("\x1b", "");
                                text_mail = text_mail.Replace("\x1e", "");
                                text_mail = text_mail.Replace("\x11", "");
                                text_mail = text_mail.Replace("\x10", "");
                                text_mail = text_mail.Replace("\x1a", "");
                                text_mail = text_mail.Replace("\x1c", "");
                                text_mail = text_mail.Replace("\x1f", "");

                            }
                            else
                            {
                                // With no plain text, the HTML from rtf_mail becomes the body. It
                                // may be empty, and the message is then still exported with an
                                // empty body.
                                type = "HTML";
                                text_mail = rtf_mail;
                            }

                            // outOfRange == true means the message is skipped. If the date cannot
                            // be parsed, outOfRange stays false, so messages with unparseable or
                            // empty dates are always exported even when the date filter is on.
                            bool outOfRange = false;
                            if (checkBoxDateFilter.Checked == true)
                            {
                                try
                                {
                                    // Parsing uses the current thread culture, so whether a given
                                    // date string can be filtered depends on the machine's
                                    // regional settings.
                                    DateTime dt = System.DateTime.Parse(strTime);
                                    // IsBetween receives the message time and then the From and To
                                    // picker values, in that order.
                                    if (IsBetween(dt, dateTimePickerFrom.Value, dateTimePickerTo.Value))
                                    {
                                        outOfRange = false;
                                    }
                                    else
                                    {
                                        outOfRange = true;
                                    }
                                }
                                catch { }
                            }


                            if (!outOfRange)
                            {
                                // Each format has its own branch. A value of exportFormat that
                                // matches none of them writes nothing for the row, but progress is
                                // still updated.
                                if (exportFormat == "MSG(Outlook)")
                                {
                                    // Every row reuses one fixed temporary file name, which is
                                    // handed to AddMail by path. The next row overwrites that
                                    // file.
                                    string Eml_path = tempPath + "\\tempEmlAsMsgFile.eml";
                                    CreateEmlFile(Eml_path, "", text_mail, type, attachlist, from, to, cc, bcc, strTime, subject);
                                    AddMail(Eml_path);
                                }
                                else if (exportFormat == "PST(MS Outlook)")
                                {
                                    // In this branch CreateEmlFile writes straight into the output
                                    // folder under a .msg name built from the subject, with no
                                    // further conversion here.
                                    string emailMessage = subject;
                                    emailMessage = RemoveSpecialCharacters(emailMessage);
                                    // The file name is the cleaned subject plus the row number,
                                    // which keeps names unique. When the path is longer than 250
                                    // characters, the subject is cut to at most 50 characters.
                                    string pathTowrite = path + @"\" + emailMessage + "_" + rowCount + ".msg";
                                    if (pathTowrite.Length > 250)
                                    {
                                        // Example: a 220-character path, an 80-character subject
                                        // and row 3 give 220+1+80+2+4 = 307 characters. The
                                        // subject is then cut to 50, which gives 277.
                                        pathTowrite = path + @"\" + emailMessage.Substring(0, Math.Min(50, emailMessage.Length)) + "_" + rowCount + ".msg";
                                    }
                                    CreateEmlFile(pathTowrite, "", text_mail, type, attachlist, from, to, cc, bcc, strTime, subject);
                                }
                                else if (exportFormat == "EML" || exportFormat == "plain" || exportFormat == "MSG")
                                {
                                    // The message is first written to a temporary EML file and
                                    // then loaded twice. Mime.Parse supplies headers, attachments
                                    // and body parts, and MailMessage.Load supplies the base for
                                    // the MapiMessage that is saved.
                                    string Eml_path = tempPath + "\\tempEmlAsMsgFile.eml";
                                    CreateEmlFile(Eml_path, "", text_mail, type, attachlist, from, to, cc, bcc, strTime, subject);

                                    string emailMessage = subject;
                                    emailMessage = RemoveSpecialCharacters(emailMessage);

                                    string pathTowrite = path + @"\" + emailMessage + "_" + rowCount + "." + exportFormat;
                                    if (pathTowrite.Length > 250)
                                    {
                                        pathTowrite = path + @"\" + emailMessage.Substring(0, Math.Min(50, emailMessage.Length)) + "_" + rowCount + "." + exportFormat;
                                    }
                                    try
                                    {
                                        Mime headermime = Mime.Parse(Eml_path);
                                        MimeEntity[] entities = headermime.MimeEntities;
                                        MailMessage mail_mm = MailMessage.Load(Eml_path);

                                        // The MailMessage is converted to a MapiMessage with the
                                        // Unicode conversion option.
                                        MapiMessage message = MapiMessage.FromMailMessage(mail_mm, MapiConversionOptions.UnicodeFormat);

                                        // When parsing yields no entities, the header, attachment
                                        // and body steps are skipped, and the converted message is
                                        // saved as it was loaded.
                                        if (entities != null)
                                        {
                                            try
                                            {
                                                // A failure in any of these three steps skips the
                                                // ones after it, but attachments and body are still
                                                // handled. On success, subject is replaced with the
                                                // parsed main entity's subject.
                                                GetMessageHeader(headermime, message);
                                                subject = headermime.MainEntity.Subject;
                                                message.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                                            }
                                            catch
                                            {
                                            }

                                            // Only parsed attachments that have a
                                            // content-disposition file name are added. Each is
                                            // tried with Data first and, if that throws, with
                                            // DataEncoded. One that fails both ways is left out.
                                            int temp = headermime.Attachments.Length;
                                            for (int i = 0; i < temp; i++)
                                            {
                                                if (headermime.Attachments[i].ContentDisposition_FileName != null)
                                                {
                                                    try
                                                    {
                                                        message.Attachments.Add(headermime.Attachments[i].ContentDisposition_FileName, headermime.Attachments[i].Data);
                                                    }
                                                    catch
                                                    {
                                                        try
                                                        {
                                                            message.Attachments.Add(headermime.Attachments[i].ContentDisposition_FileName, headermime.Attachments[i].DataEncoded);
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }

                                                }
                                            }
                                            try
                                            {
                                                // The body is chosen in this order. HTML wins when
                                                // present. Otherwise BodyText is used, as RTF when
                                                // it contains {\rtf and as plain text when it does
                                                // not. Otherwise the raw entity data is used.
                                                if (headermime.BodyHtml != null)
                                                {
                                                    message.SetBodyContent(headermime.BodyHtml, BodyContentType.Html);
                                                }
                                                else
                                                {
                                                    if (headermime.BodyText != null)
                                                    {
                                                        if (headermime.BodyText.Contains(@"{\rtf"))
                                                        {
                                                            message.SetBodyContent(headermime.BodyText, BodyContentType.Rtf);
                                                        }
                                                        else
                                                        {
                                                            message.SetBodyContent(headermime.BodyText, BodyContentType.PlainText);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        int all_parts = headermime.MimeEntities.Length;
                                                        if (all_parts > 0)
                                                        {
                                                            // Every entity that has Data calls SetBodyContent,
                                                            // so the body left at the end comes from the last
                                                            // such entity, passed through extractTextFromRTF.
                                                            for (int k = 0; k < all_parts; k++)
                                                            {
                                                                MimeEntity entity = headermime.MimeEntities[k];

                                                                if (entity.Data != null)
                                                                {
                                                                    Byte[] Data = entity.Data;
                                                                    message.SetBodyContent(extractTextFromRTF(Data), BodyContentType.PlainText);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        // The value "plain" is saved in HTML format, and "EML" in
                                        // the Eml save type. The extension is the format name
                                        // itself, for example "_3.EML".
                                        if (exportFormat == "EML")
                                        {
                                            message.Save(pathTowrite, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlFormat));
                                        }
                                        else if (exportFormat == "plain")
                                        {
                                            message.Save(pathTowrite, SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));
                                        }
                                        else if (exportFormat == "MSG")
                                        {
                                            message.Save(pathTowrite, SaveOptions.CreateSaveOptions(MailMessageSaveType.OutlookMessageFormat));
                                        }
                                    }
                                    catch { }
                                }
                                else if (exportFormat == "MBOX")
                                {
                                    // Each message is built as a temporary file in tempPath,
                                    // loaded, appended to the shared writer and then deleted. If
                                    // any step throws, the message is left out of the mbox and the
                                    // temporary file may remain.
                                    try
                                    {
                                        string emailMessage = subject;
                                        emailMessage = RemoveSpecialCharacters(emailMessage);

                                        // The temporary name follows the same subject-plus-row
                                        // pattern and 250/50 length rule as the output files, with
                                        // a .msg extension.
                                        string Eml_path = tempPath + @"\" + emailMessage + "_" + rowCount + ".msg";
                                        if (Eml_path.Length > 250)
                                        {
                                            Eml_path = tempPath + @"\" + emailMessage.Substring(0, Math.Min(50, emailMessage.Length)) + "_" + rowCount + ".msg";
                                        }

                                        CreateEmlFile(Eml_path, "", text_mail, type, attachlist, from, to, cc, bcc, strTime, subject);
                                        MailMessage mmMsg = MailMessage.Load(Eml_path);
                                        writer.WriteMessage(mmMsg);

                                        File.Delete(Eml_path);
                                    }
                                    catch { }

                                }
                            }

                            // Progress is reported for every row that gets this far, whether or
                            // not the date filter skipped it. The bar therefore ends at countM,
                            // for example at 12 on a bar of 100.
                            if (folderTree.InvokeRequired)
                            {
                                folderTree.Invoke((MethodInvoker)delegate
                                {
                                    statusLabel.Text = "Extracting " + subject;
                                    progressBar.Value = rowCount;
                                });
                            }
                            else
                            {
                                statusLabel.Text = "Extracting " + subject;
                                progressBar.Value = rowCount;
                            }
                        }
                        catch { }
                    }
                    // The writer is disposed once after the loop, also after a cancel break, which
                    // closes the mbox file. Errors during disposal are ignored.
                    if (exportFormat == "MBOX")
                    {
                        try
                        {
                            writer.Dispose();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }
        #endregion Extraction
        #endregion Methods

    }
}
