/*
 * Shows a preview of the selected mail, calendar, task or contact item in the form's browser pane,
 * and wires the export and product-link buttons. ShowMessageDetails clears the attachment list and
 * looks the item up again in filteredHeaders by its 1-based number. It then fills the header
 * labels and attachment list, and builds or cleans an HTML document according to the item's type.
 * That document is written to one fixed file under attachmentBasePath, and previewBrowser is
 * pointed at that file. HtmlText encodes values before they go into the generated markup,
 * btnexport_Click hands the form's shared objects to a modal SaveData dialog, and the remaining
 * handlers open product URLs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace WelraVia
{
    public partial class Form1 : Form
    {        
        /// <summary>
        /// Does nothing beyond clearing the attachment list when header is null, when header.no is
        /// zero or negative, or when the item type is none of the handled ones; in those cases the
        /// labels and the browser keep showing the previous item.
        /// </summary>
        private void ShowMessageDetails(clsMessageHeader header)
        {
            //here we refreshed our view
            int selectindex = 0;
            // mailtype selects the rendering branch, mailbody and plainbody hold the note bodies,
            // and diplaystring collects the appointment and task markup.
            string mailtype = "";
            string mailbody="";
            string plainbody="";
            string diplaystring = "";
            // The clear is wrapped in a delegate so that it can run on the UI thread when this
            // method is called from a worker thread.
            MethodInvoker yMethod = delegate()
            {
                attachmentList.Items.Clear();
            };

            // InvokeRequired is checked on folderTree but the work is done on attachmentList, so
            // this relies on both controls having been created on the same thread.
            if (folderTree.InvokeRequired)
            {
                folderTree.Invoke(yMethod);
            }
            else
            {
                attachmentList.Items.Clear();
            }

            if (header != null)
            {
                // no is 1-based, so an item with no = 3 is read from filteredHeaders[2]; header
                // must therefore be numbered against the current filtered list, because the item
                // that is displayed is the one stored there, not header itself.
                selectindex = header.no;
                if (selectindex > 0)
                {
                    clsMessageHeader mchd = filteredHeaders[selectindex - 1];
                    // set the properties of the listview
                    mailtype = mchd.szTYPE;
                    // Notes and posts share one path: they render their own HTML body or, when it
                    // is empty, the encoded plain text.
                    if (mailtype == "IPM.Note" || mailtype == "IPM.Post")
                    {
                        // Any exception while listing attachments, including a null
                        // List_Attachment, ends the loop quietly. Attachments after the failing
                        // one are skipped, but the labels and the body are still shown.
                        try
                        {
                            if (mchd.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> templist = mchd.List_Attachment;
                                foreach (AttachmentList alist in templist)
                                {
                                    // Each attachment is marshalled separately, and Invoke is
                                    // synchronous, so every delegate runs with the alist of its
                                    // own iteration before the loop moves on.
                                    MethodInvoker methodInvoker = delegate()
                                    {
                                        // Whatever iconManager.AddFileIcon returns for the
                                        // attachment's path is used as the list item's image.
                                        attachmentList.Items.Add(alist.fileName, iconManager.AddFileIcon((alist.filepath)));
                                    };

                                    if (folderTree.InvokeRequired)
                                    {
                                        folderTree.Invoke(methodInvoker);
                                    }
                                    else
                                    {
                                        attachmentList.Items.Add(alist.fileName, iconManager.AddFileIcon((alist.filepath)));
                                    }
                                }
                            }
                        }
                        catch (Exception ex) { }

                        // Unlike the attachment list, the labels are set directly, so this part
                        // must run on the UI thread.
                        fromLabel.Text = mchd.szFrom;
                        subjectLabel.Text = mchd.szSubject;
                        dateLabel.Text = mchd.szDate;
                        toLabel.Text = mchd.szTo;
                        ccLabel.Text = mchd.szCc;

                        mailbody = mchd.htmlbody;
                        plainbody = mchd.plainbody;

                        // The UTF-8 meta tag is inserted only after an exact uppercase "<HTML>",
                        // because string.Replace is ordinal and case-sensitive; a body that starts
                        // with "<html>" gets no tag.
                        mailbody = mailbody.Replace("<HTML>", "<HTML><meta http-equiv=\"Content-Type\" content=\"text/html;charset=UTF-8\">");

                        // Every preview, whatever its type, overwrites this same file, and the
                        // browser always loads the latest content from disk. StreamWriter(path)
                        // creates or truncates the file and writes UTF-8 without a BOM, which
                        // matches the injected charset.
                        string tempfilepath = attachmentBasePath + "\\Emailview.html";                              
                        StreamWriter mysw = new StreamWriter(tempfilepath);
                        
                        // An empty or null HTML body falls back to the plain-text body below.
                        if (!string.IsNullOrEmpty(mailbody))
                        {
                            // A fixed list of substrings is removed wherever it occurs in the
                            // HTML, by plain text replacement rather than parsing. Each Replace
                            // runs on the result of the previous one, so a later pattern can only
                            // match what the earlier removals left behind.
                            mailbody = mailbody.Replace("href=res", "");
                            mailbody = mailbody.Replace("File_003a", "");
                            mailbody = mailbody.Replace("namedpipe", "");
                            mailbody = mailbody.Replace("download-manager", "");
                            mailbody = mailbody.Replace("skype", "");
                            mailbody = mailbody.Replace("src=res", "");
                            mailbody = mailbody.Replace("cid:lotusimg", "");
                            mailbody = mailbody.Replace("cid:___", "");
                            mailbody = mailbody.Replace("cid:_", "");
                            mailbody = mailbody.Replace("cid_0016D7A98", "");
                            mailbody = mailbody.Replace("cid:___0.0.D9EAE962.89C3BCA0", "");
                            mailbody = mailbody.Replace("cid:_3_ACD176DC0018DE88426BC1C7C2257CE9", "");
                            mailbody = mailbody.Replace("cid:_3_ACD238AC0039E414426BC42EC2257CE9", "");
                            mailbody = mailbody.Replace("cid:_3_ACD2725C003C88F8426BCCE2C2257CE9", "");
                            mailbody = mailbody.Replace("cid:_3_ACD302B0003ECCA8426D20F0C2257CE9", "");
                            mailbody = mailbody.Replace("cid:_3_ACD3B60C0041C884426D9D90C2257CE9", "");
                            // This removes "cid:_" only when it is directly followed by
                            // Environment.NewLine, which is "\r\n" on Windows.
                            mailbody = mailbody.Replace("cid:_" + Environment.NewLine, "");
                            mysw.Write(mailbody);
                        }
                        else
                        {
                            // The plain text is encoded first so that the <br /> tags added next
                            // are not escaped. For example, "a<b\r\nc" becomes "a&lt;b<br />c".
                            // Only full Environment.NewLine sequences are converted, so a lone
                            // "\n" stays as it is.
                            mailbody = WebUtility.HtmlEncode(plainbody);
                            mailbody = mailbody.Replace(Environment.NewLine, "<br />");
                            mysw.Write(mailbody);                                                       
                        }
                        // Close flushes the buffered text to disk, so it must come before the
                        // browser is pointed at the file.
                        mysw.Close();

                        if (File.Exists(tempfilepath))
                        {
                            // new Uri turns the absolute path into a file URI. attachmentBasePath
                            // must be an absolute path, because Uri rejects a relative one.
                            previewBrowser.Url = new Uri(tempfilepath);
                        }                      
                    }
                    else if (mailtype == "IPM.Appointment")
                    {
                        // The appointment view is built as table rows of label and value. Text
                        // fields are passed through HtmlText so that characters such as < or &
                        // show literally.
                        diplaystring = diplaystring + "<TABLE WIDTH=\"800\"  BGCOLOR=\"#FFFFC0\" CELLPADDING=10>";
                        diplaystring = diplaystring + "<TABLE WIDTH=\"800\" BGCOLOR=\"#e2ffd0\" CELLPADDING=10>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">From:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.szFrom) + "</b><br></td></tr>";                        
                        diplaystring = diplaystring + "<tr> <td width=\"100\">Subject:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.szSubject) + "</b><br></td>" + "</tr>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">Location:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.locations) + "</b><br></td></tr>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">Start Time</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.startdate) + "</b><br></td></tr>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">End Time:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.enddate) + "</b><br></td></tr>";
                        // The description is inserted from htmlbody without encoding, so its
                        // markup is rendered as HTML inside the cell.
                        diplaystring = diplaystring + "<tr> <td width=\"100\">Description:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + mchd.htmlbody + "</b><br></td></tr>";
                                               
                        // These attachment adds are not marshalled, unlike those in the note
                        // branch, so this branch must run on the UI thread.
                        try
                        {
                            if (mchd.List_Attachment.Count > 0)
                            {     
                                List<AttachmentList> templist = mchd.List_Attachment;
                                foreach (AttachmentList alist in templist)
                                {
                                    attachmentList.Items.Add(alist.fileName, iconManager.AddFileIcon((alist.filepath)));
                                }
                            }
                        }
                        catch (Exception ex) { }

                        fromLabel.Text = mchd.szFrom;
                        subjectLabel.Text = mchd.szSubject;
                        dateLabel.Text = mchd.szDate;
                        toLabel.Text = mchd.szTo;
                        ccLabel.Text = mchd.szCc;
                        mailbody = mchd.htmlbody;
                        plainbody = mchd.plainbody;

                        // The appointment markup goes to the same Emailview.html used by every
                        // item type, replacing the previous preview.
                        string tempfilepath = attachmentBasePath + "\\Emailview.html";
                        StreamWriter mysw = new StreamWriter(tempfilepath);
                        mysw.Write(diplaystring);
                        mysw.Close();

                        if (File.Exists(tempfilepath))
                        {
                            previewBrowser.Url = new Uri(tempfilepath);
                        }

                    }
                    else if (mailtype == "IPM.Task")
                    {                       
                        // Tasks use the same layout as appointments but without the location and
                        // description rows, so no unencoded body text reaches this markup.
                        diplaystring = diplaystring + "<TABLE WIDTH=\"800\"  BGCOLOR=\"#FFFFC0\" CELLPADDING=10>";
                        diplaystring = diplaystring + "<TABLE WIDTH=\"800\" BGCOLOR=\"#e2ffd0\" CELLPADDING=10>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">From:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.szFrom) + "</b><br></td></tr>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">Subject:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.szSubject) + "</b><br></td>" + "</tr>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">Start Time</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.startdate) + "</b><br></td></tr>";
                        diplaystring = diplaystring + "<tr> <td width=\"100\">End Time:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.enddate) + "</b><br></td></tr>";                        

                        try
                        {
                            // As in the other branches, an exception here stops the attachment
                            // listing quietly and the rest of the preview still renders.
                            if (mchd.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> templist = mchd.List_Attachment;
                                foreach (AttachmentList alist in templist)
                                {
                                    attachmentList.Items.Add(alist.fileName, iconManager.AddFileIcon((alist.filepath)));
                                }
                            }
                        }
                        catch (Exception ex) { }

                        fromLabel.Text = mchd.szFrom;
                        subjectLabel.Text = mchd.szSubject;
                        dateLabel.Text = mchd.szDate;
                        toLabel.Text = mchd.szTo;
                        ccLabel.Text = mchd.szCc;
                        mailbody = mchd.htmlbody;
                        plainbody = mchd.plainbody;

                        // The task markup is written and loaded exactly as the appointment view
                        // is.
                        string tempfilepath = attachmentBasePath + "\\Emailview.html";
                        StreamWriter mysw = new StreamWriter(tempfilepath);
                        mysw.Write(diplaystring);
                        mysw.Close();

                        if (File.Exists(tempfilepath))
                        {
                            previewBrowser.Url = new Uri(tempfilepath);
                        }

                    }
                    else if (mailtype == "IPM.Contact" || mailtype == "IPM.Person")
                    {
                        // Contacts show only the fields that are not exactly "". A null field
                        // still passes the test, and HtmlText turns it into an empty value, so it
                        // appears as a row with a blank cell.
                        string mailcontent = "";
                        // The opening TABLE tag is written only when ShortName is non-empty, so a
                        // contact without a ShortName produces rows with no enclosing table tag.
                        if (mchd.ShortName != "")
                        {
                            mailcontent = mailcontent + "<TABLE WIDTH=\"800\"  BGCOLOR=\"#FFFFC0\" CELLPADDING=10>";
                            mailcontent = mailcontent + "<tr> <td width=\"100\">DisplayName:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.ShortName) + "</b><br></td></tr>";                                                        
                        }
                        if (mchd.CompanyName != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">CompanyName:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.CompanyName) + "</b><br></td>" + "</tr>";
                        }
                        if (mchd.JobTitle != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">JobTitle</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.JobTitle) + "</b><br></td></tr>";
                        }
                        if (mchd.Department != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Department:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Department) + "</b><br></td></tr>";
                        }
                        if (mchd.Location != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Location:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Location) + "</b><br></td></tr>";
                        }
                        if (mchd.Comment != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Comment:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Comment) + "</b><br></td></tr>";
                        }
                        if (mchd.Assistant != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Assistant:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Assistant) + "</b><br></td></tr>";
                        }
                        if (mchd.Manager != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Manager:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Manager) + "</b><br></td></tr>";
                        }
                        if (mchd.Spouse != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Spouse:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Spouse) + "</b><br></td></tr>";
                        }
                        if (mchd.Children != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Children:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Children) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficePhoneNumber != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficePhone:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficePhoneNumber) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficeFAXPhoneNumber != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficeFax:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficeFAXPhoneNumber) + "</b><br></td></tr>";
                        }
                        if (mchd.CellPhoneNumber != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Mobile:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.CellPhoneNumber) + "</b><br></td></tr>";
                        }
                        // The row label is the field name PhoneNumber_6 as it stands.
                        if (mchd.PhoneNumber_6 != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">PhoneNumber_6:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.PhoneNumber_6) + "</b><br></td></tr>";
                        }
                        if (mchd.PhoneNumber != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomePhone:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.PhoneNumber) + "</b><br></td></tr>";
                        }
                        if (mchd.HomeFAXPhoneNumber != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeFax:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.HomeFAXPhoneNumber) + "</b><br></td></tr>";
                        }
                        if (mchd.WebSite != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">WebSite:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.WebSite) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficeZIP != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficeZIP:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficeZIP) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficeCountry != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficeCountry:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficeCountry) + "</b><br></td></tr>";
                        }
                        if (mchd.Zip != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeZIP:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Zip) + "</b><br></td></tr>";
                        }
                        if (mchd.country != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeCountry:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.country) + "</b><br></td></tr>";
                        }
                        if (mchd.Birthday != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Birthday:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Birthday) + "</b><br></td></tr>";
                        }
                        // This row shows the contact's Form field, not the Form base class of this
                        // window.
                        if (mchd.Form != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Form:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Form) + "</b><br></td></tr>";
                        }
                        if (mchd.HomeAddress != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeAddress:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.HomeAddress) + "</b><br></td></tr>";
                        }
                        if (mchd.FullName != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">FullName:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.FullName) + "</b><br></td></tr>";
                        }
                        if (mchd.AreaCodeFromLoc != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">AreaCodeFromLoc:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.AreaCodeFromLoc) + "</b><br></td></tr>";
                        }
                        if (mchd.MiscPhone1 != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MiscPhone1:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MiscPhone1) + "</b><br></td></tr>";
                        }
                        if (mchd.MiscPhone2 != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MiscPhone2:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MiscPhone2) + "</b><br></td></tr>";
                        }
                        if (mchd.MiscPhone3 != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MiscPhone3:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MiscPhone3) + "</b><br></td></tr>";
                        }
                        if (mchd.PersPager != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">PersPager:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.PersPager) + "</b><br></td></tr>";
                        }
                        if (mchd.Anniversary != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Anniversary:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Anniversary) + "</b><br></td></tr>";
                        }
                        if (mchd.AltFullNameSort != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">AltFullNameSort</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.AltFullNameSort) + "</b><br></td></tr>";
                        }
                        if (mchd.MailDomain != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MailDomain:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MailDomain) + "</b><br></td></tr>";
                        }
                        if (mchd.MailSystem != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MailSystem:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MailSystem) + "</b><br></td></tr>";
                        }
                        if (mchd.NameDisplayPref != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">NameDisplayPref:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.NameDisplayPref) + "</b><br></td></tr>";
                        }
                        if (mchd.Title != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Title:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Title) + "</b><br></td></tr>";
                        }
                        if (mchd.Suffix != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Suffix:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Suffix) + "</b><br></td></tr>";
                        }
                        if (mchd.Categories != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">Categories:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.Categories) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficeStreetAddress != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficeStreetAddress:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficeStreetAddress) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficeCity != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficeCity:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficeCity) + "</b><br></td></tr>";
                        }
                        if (mchd.OfficeState != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">OfficeState:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.OfficeState) + "</b><br></td></tr>";
                        }
                        if (mchd.StreetAddress != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeStreetAddress:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.StreetAddress) + "</b><br></td></tr>";
                        }
                        if (mchd.City != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeCity:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.City) + "</b><br></td></tr>";
                        }
                        if (mchd.State != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">HomeState:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.State) + "</b><br></td></tr>";
                        }
                        if (mchd.FirstName !="")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">FirstName:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.FirstName) + "</b><br></td></tr>";
                        }
                        if (mchd.MiddleInitial != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MiddleInitial:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MiddleInitial) + "</b><br></td></tr>";
                        }
                        if (mchd.LastName != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">LastName:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.LastName) + "</b><br></td></tr>";
                        }
                        if (mchd.MailAddress != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">MailAddress:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.MailAddress) + "</b><br></td></tr>";
                        }
                        if (mchd.AltFullName != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">AltFullName:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.AltFullName) + "</b><br></td></tr>";
                        }
                        if (mchd.AltFullNameLanguage != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">AltFullNameLanguage:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.AltFullNameLanguage) + "</b><br></td></tr>";
                        }
                        if (mchd.InternetAddress != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">InternetAddress:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.InternetAddress) + "</b><br></td></tr>";
                        }
                        if (mchd.BusinessAddress != "")
                        {
                            mailcontent = mailcontent + "<tr> <td width=\"100\">BusinessAddress:</td> <td BGCOLOR=\"#ffffff\"height=\"20\"><b>" + HtmlText(mchd.BusinessAddress) + "</b><br></td></tr>";
                        }
                        // The contact branch sets neither the header labels nor the attachment
                        // list, so the labels keep the previous item's values while the list stays
                        // empty from the clear at the top.
                        string tempfilepath = attachmentBasePath + "\\Emailview.html";
                        StreamWriter mysw = new StreamWriter(tempfilepath);
                        mysw.Write(mailcontent);
                        mysw.Close();
                        if (File.Exists(tempfilepath))
                        {
                            previewBrowser.Url = new Uri(tempfilepath);
                        }

                    }
                }

            }

        }

        /// <summary>
        /// Convert.ToString(object) returns an empty string for null, so this never passes null to
        /// HtmlEncode. HtmlEncode escapes characters such as &lt;, &gt;, &amp; and quotes, so "A
        /// &amp; B" becomes "A &amp;amp; B".
        /// </summary>
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Export starts only when the folder tree has at least one node; with an empty tree the
        /// click is ignored.
        /// </summary>
        private void btnexport_Click(object sender, EventArgs e)
        {
            if (folderTree.Nodes.Count == 0)
                return;
            isCancelRequested = true;
            // The dialog is given the form's own session, database, tree view, folder list,
            // product info and paths. Because these are object references, it works on the same
            // instances the form uses.
            SaveData SaveOperation = new SaveData();
            SaveOperation.Owner = this;
            SaveOperation.session1 = notesSession;
            SaveOperation.database = notesDatabase;
            SaveOperation.tempPath = attachmentBasePath;
            SaveOperation.treeView = this.folderTree;
            SaveOperation.SoftwareAs = this.loadStatus;
            SaveOperation.SourceOSTPath = this.sourceFilePath;            
            SaveOperation.folderList = this.folders;
            SaveOperation.ProductInfo = this.product;
            SaveOperation.DestinationStoreName = this.destinationStoreName;
            // CenterParent takes effect because Owner is set to this form and the dialog is shown
            // modally.
            SaveOperation.StartPosition = FormStartPosition.CenterParent;
            SaveOperation.FormClosed += (o, i) =>
            {
              
            };
            // ShowDialog blocks until the export dialog is closed, so the form cannot be used
            // during the export.
            SaveOperation.ShowDialog();
        }

        /// <summary>
        /// Clicking this opens product.pd_about_url through the shell, which hands a web address to
        /// the default browser.
        /// </summary>
        private void pbregister_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(product.pd_about_url);
        }

        /// <summary>
        /// Clicking this opens product.pd_buyurl through the shell in the same way.
        /// </summary>
        private void pbbuynow_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(product.pd_buyurl);            
        }
      
        /// <summary>
        /// Clicking this opens product.pd_support_url through the shell in the same way.
        /// </summary>
        private void support_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(product.pd_support_url);
        }
    }
}
