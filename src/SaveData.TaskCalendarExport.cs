/*
 * Exports the entries of a named Domino view as Aspose.Email MAPI items: one method builds tasks
 * and the other builds calendar appointments, both as members of the SaveData form. Each method
 * walks the view's entries by 1-based position up to a count capped at 30 unless SoftwareAs is
 * "Pro", reads named items of each document into strings, and fills a MapiTask or MapiCalendar
 * from them. The form field exportFormat picks the target: "MSG" adds each item to the shared
 * destinationFolder, while "MSG4" (and, for calendars, "MSG2") writes one file per entry under
 * exportpath. Attached files are first extracted to a per-row folder under tempPath and then read
 * back into the item. Progress goes to progressBar and statusLabel, marshalled to the UI thread
 * when needed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using MarkupConverter;
using Domino;
using System.Runtime.CompilerServices;

namespace WelraVia
{
    public partial class SaveData : Form
    {
        #region Form Save FTS Or PST File

        /// <summary>
        /// Exports the task documents of the view named viewname. It relies on the form fields
        /// database, exportFormat and tempPath, and on destinationFolder for "MSG". exportpath is
        /// only used by the "MSG4" branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportTasks(string viewname, string exportpath)
        {
            // Any exception outside the per-entry handler ends the whole export, and its message
            // is shown.
            try
            {
                // With no database open the method returns at once. It shows no message and makes
                // no progress change.
                if (database != null)
                {

                    NotesView view = database.GetView(viewname);
                    NotesViewEntryCollection entryNoteId;
                    // AllEntries is read once. Its Count sets the row bound, and GetNthEntry later
                    // indexes into this same collection.
                    entryNoteId = view.AllEntries;




                    //Common view properties
                    string startdate = "";
                    string duedate = "";
                    string subject = "";
                    string attachments = "";
                    string categories = "";
                    string location = "";
                    string companies = "";
                    string surrogatesubject = "";
                    string body = "";
                    // totalcountitems is both the loop's upper bound and the progress bar's
                    // Maximum. The bar therefore reaches its end exactly on the last exported row.
                    int totalcountitems = 0;

                    #region Item limit for non-Pro edition
                    // Any edition other than "Pro" exports only the first 30 entries. A view of 45
                    // entries gives 30 and one of 12 gives 12. The test is an exact,
                    // case-sensitive string comparison.
                    if (SoftwareAs != "Pro")
                    {
                        if (entryNoteId.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else
                        {
                            totalcountitems = entryNoteId.Count;
                        }
                    }
                    else
                    {
                        totalcountitems = entryNoteId.Count;
                    }
                    #endregion
                    
                    // Maximum has to be set before the loop assigns Value, because a Value above
                    // Maximum throws. InvokeRequired sends the assignment to the control's own
                    // thread when this method runs on a worker thread.
                    if (progressBar.InvokeRequired)
                        progressBar.Invoke((MethodInvoker)delegate ()
                        {
                            progressBar.Maximum = totalcountitems;

                        });
                    else
                    {
                        progressBar.Maximum = totalcountitems;

                    }




                    #region loop each and every item and add to PST File
                    // rowCount starts at 1 because GetNthEntry positions are 1-based. The same
                    // number also names the temp folder and the output file, so each row gets its
                    // own.
                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {

                        // A failure anywhere in one entry is swallowed here. That entry is
                        // dropped, its progress update is skipped, and the loop goes on with the
                        // next row.
                        try
                        {
                            // The item texts and the attachment list are cleared for each entry
                            // so values from the previous document are not carried into this one.
                            attachments = startdate = duedate = subject = body = categories = location = companies = surrogatesubject = "";

                            // Entries are taken by position, so row n is the n-th entry in
                            // AllEntries order.
                            NotesViewEntry entry = entryNoteId.GetNthEntry(rowCount);
                            NotesDocument document = entry.Document;

                            Array items = document.Items;

                            // Each item name is checked against every field name. If a document
                            // holds two items with the same name, the one later in Items wins.
                            // item.Text yields text, so dates arrive as strings and are parsed
                            // further down.
                            foreach (NotesItem item in items)
                            {
                                if (item.Name == "PCategories")
                                {
                                    
                                    categories = item.Text;
                                }
                                if (item.Name == "Location")
                                {
                                    
                                    location = item.Text;
                                }
                                if (item.Name == "Subject")
                                {
                                    subject = item.Text;

                                }
                                if (item.Name == "StartDateTime")
                                {
                                    startdate = item.Text;

                                }
                                // The task's due date comes from the item named EndDate. The
                                // calendar export below reads EndDateTime instead.
                                if (item.Name == "EndDate")
                                {
                                    duedate = item.Text;

                                }
                                if (item.Name == "CompanyDirectoryFormName")
                                {
                                   
                                    companies = item.Text;
                                }
                                if (item.Name == "%%Surrogate_Subject")
                                {
                                    surrogatesubject = item.Text;
                                }
                                if (item.Name == "Body")
                                {
                                    body = item.Text;
                                }
                            }
                            // "MSG" puts every task into the one destinationFolder. Any format
                            // other than "MSG" or "MSG4" builds nothing, but the row's progress
                            // still advances.
                            if (exportFormat == "MSG")
                            {
                                //Create MapiTask with subject, dates, Attachments 
                                MapiTask mapiTask = new MapiTask();
                                if (mapiTask != null)
                                {
                                    try
                                    {
                                        mapiTask.Subject = subject;
                                        mapiTask.Body = body;
                                        try
                                        {
                                            // An empty text leaves StartDate unset. Text that
                                            // DateTime.Parse cannot read under the current culture
                                            // is dropped by the empty catch, so a bad date never
                                            // stops the task from being added.
                                            if (startdate != "")
                                            {
                                                mapiTask.StartDate = DateTime.Parse(startdate);
                                            }
                                        }
                                        catch { }
                                        try
                                        {
                                            if (duedate != "")
                                            {
                                                mapiTask.DueDate = DateTime.Parse(duedate);

                                            }
                                        }
                                        catch { }
                                        // HasEmbedded gates the attachment scan. Items is
                                        // enumerated again to find every item named $FILE, whose
                                        // first value is the attachment name.
                                        if (document.HasEmbedded)
                                        {

                                            Object[] documentItems;
                                            documentItems = document.Items;
                                            foreach (NotesItem t in documentItems)
                                            {
                                                if ((t.Name.Equals("$FILE")))
                                                {
                                                    Object[] val;
                                                    val = t.Values;
                                                    // attachments collects the names, each followed by
                                                    // '*'. Two files a.pdf and b.doc give
                                                    // "a.pdf*b.doc*".
                                                    attachments = attachments + val[0].ToString() + "*";


                                                    // tempPath is joined with the row number without a
                                                    // separator. With tempPath "tmp\\" and row 3 the
                                                    // folder is "tmp\\3", so tempPath needs a trailing
                                                    // separator for the folder to sit inside it.
                                                    // CreateDirectory does nothing when the folder
                                                    // already exists.
                                                    string folder = tempPath + rowCount.ToString();
                                                    Directory.CreateDirectory(folder);
                                                    // Path.GetFileName drops any directory part of the
                                                    // stored name, so the extracted file lands inside
                                                    // the row folder.
                                                    string itempath = folder + "\\" + Path.GetFileName(val[0].ToString());

                                                    NotesEmbeddedObject embeddedObject = document.GetAttachment(val[0].ToString());

                                                    // The file is written to disk and then read back
                                                    // whole for the MAPI attachment. A failed read loses
                                                    // only that attachment. A failed extraction escapes
                                                    // to the catch around the task, and the task is not
                                                    // added at all.
                                                    embeddedObject.ExtractFile(itempath);
                                                    try
                                                    {
                                                        mapiTask.Attachments.Add(itempath, File.ReadAllBytes(itempath));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }

                                        // Adding to the PST folder is the last step. Any throw
                                        // before it that the inner catches do not absorb means
                                        // this task never reaches the folder.
                                        destinationFolder.AddMapiMessageItem(mapiTask);
                                    }
                                    catch { }
                                }


                            }
                            else if (exportFormat == "MSG4" )
                            {


                                // The file name is the subject run through
                                // RemoveSpecialCharacters, then the row number in parentheses. If
                                // the cleaned subject is "Plan", row 7 gives "Plan (7).msg" under
                                // exportpath. The row number keeps names apart when subjects
                                // repeat.
                                string filenamewithoutspl = subject;
                                if (filenamewithoutspl == "")
                                {
                                    filenamewithoutspl = subject;
                                }
                                filenamewithoutspl = RemoveSpecialCharacters(filenamewithoutspl);

                                string filename = exportpath + "\\" + filenamewithoutspl + " (" + rowCount.ToString() + ").msg";

                                // A path over 250 characters is rebuilt with the cleaned subject
                                // cut to its first 50 characters. exportpath itself is kept whole,
                                // so a very long exportpath still gives a long path.
                                if (filename.Length > 250)
                                {
                                    filename = exportpath + "\\" + filenamewithoutspl.Substring(0, Math.Min(50, filenamewithoutspl.Length)) + " (" + rowCount.ToString() + ").msg";

                                }


                                //Create MapiTask with subject, dates, Attachments 
                                MapiTask mapiTask = new MapiTask();
                                if (mapiTask != null)
                                {
                                    try
                                    {
                                        mapiTask.Subject = subject;
                                        mapiTask.Body = body;
                                        try
                                        {
                                            if (startdate!="")
                                            {
                                                mapiTask.StartDate = DateTime.Parse(startdate);
                                            }
                                        }
                                        catch { }
                                        try
                                        {
                                            if (duedate!="")
                                            {
                                                mapiTask.DueDate = DateTime.Parse(duedate);
                                            }
                                        }
                                        catch { }

                                        if (document.HasEmbedded)
                                        {

                                            Object[] documentItems;
                                            documentItems = document.Items;
                                            foreach (NotesItem t in documentItems)
                                            {
                                                if ((t.Name.Equals("$FILE")))
                                                {
                                                    Object[] val;
                                                    val = t.Values;
                                                    attachments = attachments + val[0].ToString() + "*";


                                                    string folder = tempPath + rowCount.ToString();
                                                    Directory.CreateDirectory(folder);
                                                    string itempath = folder + "\\" + Path.GetFileName(val[0].ToString());

                                                    NotesEmbeddedObject embeddedObject = document.GetAttachment(val[0].ToString());

                                                    embeddedObject.ExtractFile(itempath);
                                                    try
                                                    {
                                                        mapiTask.Attachments.Add(itempath, File.ReadAllBytes(itempath));
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }

                                        // Save writes the task straight to filename as MSG. Any
                                        // failure here is swallowed by the catch around it and
                                        // leaves no file for this row.
                                        mapiTask.Save(filename, TaskSaveFormat.Msg);
                                    }
                                    catch { }
                                }

                            }
                            // Progress is set only when the row's code above did not throw to the
                            // per-row catch. The status reads the row number and the subject, e.g.
                            // "Exporting 4 Of Review".
                            if (progressBar.InvokeRequired)
                                progressBar.Invoke((MethodInvoker)delegate ()
                                {
                                    progressBar.Value = rowCount;
                                    statusLabel.Text = "Exporting " + rowCount + " Of " + subject;

                                });
                            else
                            {
                                progressBar.Value = rowCount;
                                statusLabel.Text = "Exporting " + rowCount + " Of " + subject;

                            }
                        }
                        catch
                        {
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only failures before the loop reach this handler, because each row has its own
                // catch. Examples are the view lookup, the entry count or the Maximum update; such
                // a failure stops the export before any row is written.
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }



        /// <summary>
        /// Calendar Save As PST FTS File
        /// </summary>
        /// <param name="viewname"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportCalendarItems(string viewname, string exportpath)
        {
            // Follows the same steps as ExportTasks for calendar documents, with Location added
            // and a third format: "MSG2" saves ICS files. The same 30-entry limit and per-row
            // folders apply.
            try
            {
                if (database != null)
                {

                    NotesView view = database.GetView(viewname);

                    NotesViewEntryCollection entryNoteId;
                    entryNoteId = view.AllEntries;


                    //Common view properties
                    string startdate = "";
                    string enddate = "";
                    string subject = "";
                    string attachments = "";
                    string location = "";
                    string body = "";

                    // As in the task export, this count is both the loop bound and the progress
                    // bar Maximum.
                    int totalcountitems = 0;

                    #region Item limit for non-Pro edition
                    // Non-"Pro" editions stop after the first 30 entries. A view of 80 entries
                    // exports rows 1 through 30.
                    if (SoftwareAs != "Pro")
                    {
                        if (entryNoteId.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else
                        {
                            totalcountitems = entryNoteId.Count;
                        }
                    }
                    else
                    {
                        totalcountitems = entryNoteId.Count;
                    }
                    #endregion
                    
                    if (progressBar.InvokeRequired)
                        progressBar.Invoke((MethodInvoker)delegate ()
                        {
                            progressBar.Maximum = totalcountitems;

                        });
                    else
                    {
                        progressBar.Maximum = totalcountitems;

                    }




                    #region loop each and every item and add to PST File
                    // The 1-based rowCount feeds GetNthEntry, the temp folder name and the output
                    // file name.
                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {

                        // Errors in one entry are swallowed here. That entry is skipped, its
                        // progress is not shown, and the next row follows.
                        try
                        {
                            // Only attachments is cleared here. Body, location, subject and both
                            // dates are reassigned from the document on every row, so no value
                            // carries over from the previous entry.
                            attachments = "";

                            NotesViewEntry entry = entryNoteId.GetNthEntry(rowCount);
                            NotesDocument document = entry.Document;


                            // Form1.GetItemText turns each GetItemValue result into a string.
                            // Calendar entries read EndDateTime where the task export reads
                            // EndDate.
                            body = Form1.GetItemText(document.GetItemValue("Body"));
                            Form1.GetItemText(document.GetItemValue("PCategories"));
                            location = Form1.GetItemText(document.GetItemValue("Location"));
                            subject = Form1.GetItemText(document.GetItemValue("Subject"));
                            startdate = Form1.GetItemText(document.GetItemValue("StartDateTime"));
                            enddate = Form1.GetItemText(document.GetItemValue("EndDateTime"));
                            Form1.GetItemText(document.GetItemValue("CompanyDirectoryFormName"));
                            Form1.GetItemText(document.GetItemValue("%%Surrogate_Subject"));


                            // "MSG" adds each appointment to the shared destinationFolder rather
                            // than writing a file.
                            if (exportFormat == "MSG")
                            {
                                //Create MapiCalendar with subject, location,Attachments 
                                MapiCalendar mapiAppointment = new MapiCalendar();
                                try
                                {
                                    mapiAppointment.Subject = subject;
                                    mapiAppointment.Location = location;
                                    mapiAppointment.Body = body;
                                    try
                                    {
                                        // An empty start text leaves StartDate unset. Unparsable
                                        // text is also ignored, so the appointment is still added
                                        // without that date.
                                        if (startdate!="")
                                        {
                                            mapiAppointment.StartDate = DateTime.Parse(startdate);
                                        }
                                    }
                                    catch { }
                                    try
                                    {
                                        if (enddate != "")
                                        {
                                            mapiAppointment.EndDate = DateTime.Parse(enddate);
                                        }
                                    }
                                    catch { }
                                    // Each $FILE item is extracted to the row folder and then
                                    // attached from its bytes. Two entries never share a folder,
                                    // because the folder is named by rowCount.
                                    if (document.HasEmbedded)
                                    {

                                        Object[] documentItems;
                                        documentItems = document.Items;
                                        foreach (NotesItem t in documentItems)
                                        {
                                            if ((t.Name.Equals("$FILE")))
                                            {
                                                Object[] values;
                                                values = t.Values;
                                                attachments = attachments + values[0].ToString() + "*";


                                                // Row 5 with tempPath "tmp\\" gives the folder
                                                // "tmp\\5". The path is a plain concatenation, so
                                                // tempPath needs its trailing separator.
                                                string folder = tempPath + rowCount.ToString();
                                                Directory.CreateDirectory(folder);
                                                string itempath = folder + "\\" + Path.GetFileName(values[0].ToString());

                                                NotesEmbeddedObject embeddedObject = document.GetAttachment(values[0].ToString());

                                                // If extraction throws, the catch around the
                                                // appointment swallows it and this appointment is
                                                // not added. A failed read loses only the one
                                                // attachment.
                                                embeddedObject.ExtractFile(itempath);
                                                try
                                                {
                                                    mapiAppointment.Attachments.Add(itempath, File.ReadAllBytes(itempath));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    // Adding to the folder comes last, after every field and
                                    // attachment is set.
                                    destinationFolder.AddMapiMessageItem(mapiAppointment);
                                }
                                catch { }


                            }
                            else if (exportFormat == "MSG4" || exportFormat == "MSG2")
                            {


                                // The cleaned subject plus the row number forms the file name.
                                // Repeated subjects still map to distinct files.
                                string filenamewithoutspl = subject;
                                if (filenamewithoutspl == "")
                                {
                                    filenamewithoutspl = subject;
                                }
                                filenamewithoutspl = RemoveSpecialCharacters(filenamewithoutspl);

                                // "MSG2" files end in .ics and "MSG4" files in .msg, e.g. subject
                                // "Meeting", row 2 and "MSG2" give "Meeting (2).ics".
                                string filename = exportpath + "\\" + filenamewithoutspl + " (" + rowCount.ToString() + ")" + (exportFormat == "MSG2" ? ".ics" : ".msg");

                                // Over 250 characters, the cleaned subject is cut to 50 characters
                                // and the same row number and extension are kept. Subject
                                // "Quarterly planning review with all regional leads and partners"
                                // at row 9 with "MSG2" keeps only its first 50 characters before "
                                // (9).ics".
                                if (filename.Length > 250)
                                {
                                    filename = exportpath + "\\" + filenamewithoutspl.Substring(0, Math.Min(50, filenamewithoutspl.Length)) + " (" + rowCount.ToString() + ")" + (exportFormat == "MSG2" ? ".ics" : ".msg");

                                }

                                // A separate MapiCalendar is built for the file formats. It is
                                // filled the same way as the "MSG" branch.
                                MapiCalendar mapiCalendar = new MapiCalendar();
                                try
                                {
                                    mapiCalendar.Subject = subject;
                                    mapiCalendar.Location = location;
                                    mapiCalendar.Body = body;
                                    try
                                    {
                                        // An empty or unparsable start text leaves StartDate
                                        // unset, and the file is still saved.
                                        if (startdate != "")
                                        {
                                            mapiCalendar.StartDate = DateTime.Parse( startdate);
                                        }
                                    }
                                    catch { }
                                    try
                                    {
                                        if (enddate!="")
                                        {
                                            mapiCalendar.EndDate = DateTime.Parse(enddate);
                                        }
                                    }
                                    catch { }

                                    #region Attachments
                                    // Attachments are collected into this appointment before
                                    // saving, so they are written into the output file.
                                    if (document.HasEmbedded)
                                    {

                                        Object[] documentItems;
                                        documentItems = document.Items;
                                        foreach (NotesItem t in documentItems)
                                        {
                                            if ((t.Name.Equals("$FILE")))
                                            {
                                                Object[] values;
                                                values = t.Values;
                                                attachments = attachments + values[0].ToString() + "*";


                                                string folder = tempPath + rowCount.ToString();
                                                Directory.CreateDirectory(folder);
                                                string itempath = folder + "\\" + Path.GetFileName(values[0].ToString());

                                                NotesEmbeddedObject embeddedObject = document.GetAttachment(values[0].ToString());

                                                embeddedObject.ExtractFile(itempath);
                                                try
                                                {
                                                    mapiCalendar.Attachments.Add(itempath, File.ReadAllBytes(itempath));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    // The same exportFormat test chooses both the extension above
                                    // and the save format here. A ".ics" name therefore always
                                    // holds ICS content, and a ".msg" name holds MSG content.
                                    if (exportFormat == "MSG2")
                                    {
                                        mapiCalendar.Save(filename, AppointmentSaveFormat.Ics);

                                    }
                                    else
                                    {
                                        mapiCalendar.Save(filename, AppointmentSaveFormat.Msg);

                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Only the row number is shown in the status here, e.g. "Exporting
                            // 12". Progress is set only for rows that did not throw.
                            if (progressBar.InvokeRequired)
                                progressBar.Invoke((MethodInvoker)delegate ()
                                {
                                    progressBar.Value = rowCount;
                                    statusLabel.Text = "Exporting " + rowCount;

                                });
                            else
                            {
                                progressBar.Value = rowCount;
                                statusLabel.Text = "Exporting " + rowCount;

                            }
                        }
                        catch
                        {
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures before the loop, such as the view lookup or the Maximum
                // update. The message box shows the error text under the title from
                // ProductInfo.pd_title.
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }

        #endregion
    }
}
