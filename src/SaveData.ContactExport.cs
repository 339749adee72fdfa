/*
 * Exports the contacts in a named Notes view of the form's database, writing each entry in the
 * format held in exportFormat. Depending on that format, an entry becomes a row in one CSV file, a
 * MapiContact added to destinationFolder, or a separate contact file saved under destination. For
 * each entry the loop clears the locals, reads every field as text through Form1.GetItemText, and
 * passes them to one output branch. Attachments are copied into a numbered folder under tempPath
 * before they are attached. The method relies on the class fields database, exportFormat,
 * SoftwareAs, csvWriter, destinationFolder and tempPath. The progress bar and status label are
 * updated once per entry.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Domino;
using Aspose.Email.Mapi;

namespace WelraVia
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers. viewname selects
        /// the Notes view to read. destination is the path prefix for the CSV file, or the folder
        /// that receives one file per contact in the two per-file formats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportContacts(string viewname, string destination)
        {
            // Any exception that escapes the per-entry handling ends the whole export, and its
            // message is shown. Entries already written stay in the output.
            try
            {
                string csvPath;
                string newString;
                NotesView view;
                NotesViewEntryCollection col;
                string bodyText;
                NotesViewEntry nthEntry;
                // These field locals live outside the loop, so they hold the previous entry's
                // values until they are cleared at the start of each iteration. A new field must
                // be declared here, cleared in that block, read in the field block, and then added
                // to whichever outputs should carry it.
                string nickname = "", company = "", title = "";
                string department = "", home_address = "", body = "";
                string category = "", callback = "", assistant = "", children = "";
                string business = "", businessfax = "", car = "";
                string business2 = "", home = "", home_fax = "";
                string homepage = "", biz_postalcode = "";
                string biz_country = "", home_postalcode = "", home_country = "";
                string birthday = "", display_name = "", email = "";
                string first_name = "", gender = "", tdd = "", hobby = "", profession = "";
                string pager = "", anniversary = "", keywords = "", language = "", office_loc = "";
                string manager = "", initials = "", last_name = "";
                string mail = "", biz_street = "", biz_city = "";
                string biz_state = "", home_street = "", home_city = "";
                string home_state = "", customerfirst_name = "", customerinitials = "";
                string customerlast_name = "", customermail = "", other_phone = "", other_fax = "", othermail = "";
                string bizmail = "", homemail = "",  attachments="";
                NotesDocument nthDoc;
                MapiContact cont;
                // Upper bound of the 1-based entry loop. It also becomes the progress bar maximum,
                // so the final progress value equals the bar's maximum.
                int totalcountitems = 0;

                newString = "";
                // This path is used only by the CSV branch. The other formats build their own file
                // names from destination or write to destinationFolder.
                csvPath = destination + ConstStrings.dbotupper; 
                // With no open database the method does nothing: no file is created, the progress
                // bar is not touched and no message appears.
                if (database != null)
                {
                    // If GetView yields no view for this name, reading AllEntries throws. The
                    // outer catch then shows the error and nothing is exported.
                    view = database.GetView(viewname);
                    col = view.AllEntries;
                    // The writer is opened once, before the loop, and stays open for every row.
                    // The StreamWriter(string) constructor creates the file or overwrites an
                    // existing one, so an earlier export at csvPath is replaced rather than
                    // appended to.
                    if (exportFormat == ConstStrings.csv)
                    {
                        csvWriter = new System.IO.StreamWriter(csvPath);
                        // The header is written exactly once. Each data row written below has 53
                        // quoted columns, so the header must name the same columns in the same
                        // order.
                        newString = ConstStrings.csvheader;
                        newString += System.Environment.NewLine;
                        csvWriter.Write(newString);
                    }
                    // Trial mode caps the export at the first 30 view entries. For example, a view
                    // of 120 entries exports 30 in trial mode and 120 otherwise, while a view of
                    // 12 entries exports 12 either way.
                    if (SoftwareAs == ConstStrings.trial)
                    {
                        if (col.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else { totalcountitems = col.Count; }
                    }
                    else { totalcountitems = col.Count; }
                    // Invoke runs the assignment on the thread that owns the progress bar and
                    // waits for it to finish. Without it, a call from a worker thread would touch
                    // the control from the wrong thread. Setting Maximum before the loop keeps
                    // every later Value assignment within range.
                    if (progressBar.InvokeRequired){ progressBar.Invoke(new MethodInvoker(delegate (){progressBar.Maximum = totalcountitems;}));}
                    else{progressBar.Maximum = totalcountitems;}
                    // Notes entry positions start at 1, so the loop runs from 1 to the cap
                    // inclusive. If the view is empty, the loop body never runs. rowCount also
                    // serves as the progress value, the file name suffix and the temp subfolder
                    // name.
                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {
                        bodyText = "";
                         // Everything for one entry runs inside this try: reading, mapping,
                         // writing and attachment extraction. Any exception drops the rest of that
                         // entry's work and the loop continues with the next position.
                         try
                            {
                                nthEntry = col.GetNthEntry(rowCount);
                                 // All fields are cleared before any read. Without this, a field
                                 // missing from this document, or left unread after a failed read,
                                 // would carry the previous contact's value into this one.
                                 nickname = "";
                                 company = "";
                                 title = "";
                                 department = "";
                                 home_address = "";
                                 body = "";
                                 category = "";
                                 callback = "";
                                 assistant = "";
                                 children = "";
                                 business = "";
                                 businessfax = "";
                                 car = "";
                                 business2 = "";
                                 home = "";
                                 home_fax = "";
                                 homepage = "";
                                 biz_postalcode = "";
                                 biz_country = "";
                                 home_postalcode = "";
                                 home_country = "";
                                 birthday = "";
                                 display_name = "";
                                 email = "";
                                 first_name = "";
                                 gender = "";
                                 tdd = "";
                                 hobby = "";
                                 profession = "";
                                 pager = "";
                                 anniversary = "";
                                 keywords = "";
                                 language = "";
                                 office_loc = "";
                                 manager = "";
                                 initials = "";
                                 last_name = "";
                                 mail = "";
                                 biz_street = "";
                                 biz_city = "";
                                 biz_state = "";
                                 home_street = "";
                                 home_city = "";
                                 home_state = "";
                                 customerfirst_name = "";
                                 customerinitials = "";
                                 customerlast_name = "";
                                 customermail = "";
                                 other_phone = "";
                                 other_fax = "";
                                 othermail = "";
                                 bizmail = "";
                                 homemail = "";
                                 attachments = "";

                                 nthDoc = nthEntry.Document;
                                 if (nthEntry != null)
                                 {
                                     // If any item read throws, the fields already read keep their
                                     // values and the rest stay empty. The entry still reaches an
                                     // output branch. For example, a failure while reading the
                                     // department leaves nickname, company and title filled and
                                     // every later field blank.
                                     try
                                     {
                                         // bodyText and body come from two different items. The
                                         // CSV row carries only body. The contact-object branches
                                         // set Body from body first and then overwrite it with
                                         // bodyText whenever bodyText is not empty.
                                         bodyText = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.body));
                                         nickname = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.NickName));
                                         company = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CompanyName));
                                         title = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.JobTitle));
                                         department = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Department));
                                         home_address = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeAddress));
                                         body = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Notescomment));
                                         category = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Categories));
                                         callback = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CallbackPhone));
                                         assistant = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.AssistantsName));
                                         children = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Children));
                                         business = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficePhone));
                                         businessfax = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeFAX));
                                         car = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CarPhone));
                                         business2 = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Business2));
                                         home = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomePhone));
                                         home_fax = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeFAX));
                                         homepage = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.WebPrimary));
                                         biz_postalcode = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeZip));
                                         biz_country = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeCountry));
                                         home_postalcode = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeZip));
                                         home_country = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeCountry));
                                         birthday = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Birthdate));
                                         display_name = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.FullName));
                                         email = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Email1));
                                         first_name = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.FirstName));
                                         gender = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Gender));
                                         tdd = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeHom));
                                         hobby = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Hobbies));
                                         profession = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Profession));
                                         pager = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Pager));
                                         anniversary = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.WeddingAnniversary));
                                         keywords = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Keywords));
                                         language = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Language));
                                         office_loc = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeLocation));
                                         manager = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.Manager));
                                         initials = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.MiddleInitial));
                                         last_name = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.LastName));
                                         mail = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.MailAddress));
                                         biz_street = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeAddress));
                                         biz_city = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeCity));
                                         biz_state = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OfficeState));
                                         home_street = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeStreet));
                                         home_city = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeCity));
                                         home_state = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.HomeState));
                                         customerfirst_name = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CustomerFirstName));
                                         customerinitials = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CustomerMiddleInitial));
                                         customerlast_name = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CustomerLastName));
                                         customermail = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.CustomerAddress));
                                         other_phone = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OtherPhone));
                                         other_fax = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OtherFAX));
                                         othermail = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.OtherAddress));
                                         bizmail = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.FullBusinessAddress));
                                         homemail = Form1.GetItemText(nthDoc.GetItemValue(ConstStrings.FullHomeAddress));
                                         attachments = "";
                                     }
                                     catch (Exception exp)
                                     {
                                     }
                                 }
                                 // Exactly one output branch runs per entry, chosen by exportFormat.
                                 // An unrecognised exportFormat reads the entry but writes nothing.
                                 if (exportFormat == ConstStrings.csv)
                                 {
                                     // Every value is wrapped in quotation marks, any quotation mark
                                     // inside it doubled, and separated by commas, giving one record
                                     // per entry; a line break inside a value stays in its field. The
                                     // concatenation order below is the column order and must stay in
                                     // step with the header. Example: nickname "Al" and company "Acme"
                                     // begin the row with "Al","Acme", followed by the title column.
                                     Func<string, string> quoted = value => value.Replace(ConstStrings.quotations, ConstStrings.quotations + ConstStrings.quotations);
                                     // Every segment ends with a comma and the opening quote of
                                     // the next column, so the next segment can start directly
                                     // with a value. Only the last segment closes its quote
                                     // without a trailing comma.
                                     newString = ConstStrings.quotations + quoted(nickname) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(company) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     // The intermediate strings each hold the row built so far.
                                     // Every statement appends its group of columns to the
                                     // previous one, so moving a field between groups does not
                                     // change the column order as long as the sequence is kept.
                                     string csvnickname = newString;
                                     newString = csvnickname + quoted(title) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(department) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_address) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvhome = newString;
                                     newString = csvhome + quoted(body) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(category) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(callback) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(assistant) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(children) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvbody = newString;
                                     newString = csvbody + quoted(business) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(businessfax) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(car) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(business2) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvbusiness = newString;
                                     newString = csvbusiness + quoted(home) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_fax) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(homepage) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(biz_postalcode) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvhomestringpart = newString;
                                     newString = csvhomestringpart + quoted(biz_country) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_postalcode) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_country) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(birthday) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(display_name) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart1 = newString;
                                     newString = csvstringpart1 + quoted(email) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(first_name) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(gender) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(tdd) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart2 = newString;
                                     newString = csvstringpart2 + quoted(hobby) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(profession) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(pager) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(anniversary) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart3 = newString;
                                     newString = csvstringpart3 + quoted(keywords) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(language) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(office_loc) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart4 = newString;
                                     newString = csvstringpart4 + quoted(manager) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(initials) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(last_name) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(mail) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(biz_street) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(biz_city) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart5 = newString;
                                     newString = csvstringpart5 + quoted(biz_state) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_street) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_city) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(home_state) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(customerfirst_name) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart6 = newString;
                                     newString = csvstringpart6 + quoted(customerinitials) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(customerlast_name) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(customermail) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(other_phone) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(other_fax) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(othermail) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations;
                                     string csvstringpart7 = newString;
                                     // bizmail and homemail are the 52nd and 53rd columns. A row
                                     // for an entry with no data is still written, as 53 empty
                                     // quoted fields.
                                     newString = csvstringpart7 + quoted(bizmail) + ConstStrings.quotations + ConstStrings.comma + ConstStrings.quotations + quoted(homemail) + ConstStrings.quotations;
                                     newString += System.Environment.NewLine;
                                     // If the write throws, the per-entry catch absorbs it and
                                     // that row is missing from the file while later rows are
                                     // still attempted.
                                     csvWriter.Write(newString);
                                 }
                                 else if (exportFormat == ConstStrings.dbo)
                                 {
                                     // Each property is set only when the field text is not empty,
                                     // so fields missing from the document leave the MapiContact
                                     // defaults in place. When several fields map to one property,
                                     // the later assignment wins. For example, first_name "Ann"
                                     // with customerfirst_name "Bob" gives GivenName "Bob".
                                     cont = new MapiContact();
                                     // category, callback, gender, hobby, profession, keywords,
                                     // language, office_loc, manager, mail, other_phone and
                                     // other_fax are not assigned to any contact property here;
                                     // they appear in the CSV row only.
                                     if (nickname != "") { cont.NameInfo.Nickname = nickname; }
                                     if (company != "") { cont.ProfessionalInfo.CompanyName = company; }
                                     if (title != "") { cont.ProfessionalInfo.Title = title; }
                                     if (department != ""){cont.ProfessionalInfo.DepartmentName = department;}
                                     if (home_address != "") { cont.PhysicalAddresses.HomeAddress.Address = home_address; }
                                     if (body != "") { cont.Body = body; }
                                     if (assistant != "") { cont.ProfessionalInfo.Assistant = assistant; }
                                     // Children is split on commas without trimming. For example,
                                     // "Ann, Ben" becomes "Ann" and " Ben".
                                     if (children != "") { cont.PersonalInfo.Children = children.Split(','); }
                                     if (business != "") { cont.Telephones.BusinessTelephoneNumber = business; }
                                     if (businessfax != "") { cont.ElectronicAddresses.BusinessFax.FaxNumber = businessfax; }
                                     if (car != "") { cont.Telephones.CarTelephoneNumber = car; }
                                     if (business2 != "") { cont.Telephones.Business2TelephoneNumber = business2; }
                                     if (home != "") { cont.Telephones.HomeTelephoneNumber = home; }
                                     if (home_fax != "") { cont.ElectronicAddresses.HomeFax.FaxNumber = home_fax; }
                                     if (homepage != ""){cont.PersonalInfo.PersonalHomePage= homepage;}
                                     if (biz_postalcode != ""){cont.PhysicalAddresses.WorkAddress.PostalCode = biz_postalcode;}
                                     if (biz_country != "") { cont.PhysicalAddresses.WorkAddress.Country = biz_country; }
                                     if (home_postalcode != "") { cont.PhysicalAddresses.HomeAddress.PostalCode = home_postalcode; }
                                     if (home_country != "") { cont.PhysicalAddresses.HomeAddress.Country = home_country; }
                                     // DateTime.Parse uses the current culture. Text it cannot
                                     // read throws a FormatException, which the per-entry catch
                                     // absorbs. The contact is then never added to
                                     // destinationFolder, though the progress counter still
                                     // advances.
                                     if (birthday != "") { cont.Events.Birthday = DateTime.Parse(birthday); }
                                     if (display_name != "") { cont.ElectronicAddresses.Email1.DisplayName = display_name; }
                                     if (email != "") { cont.ElectronicAddresses.Email1.EmailAddress = email; }
                                     if (first_name != "") { cont.NameInfo.GivenName = first_name; }
                                     if (tdd != "") { cont.Telephones.TtyTddPhoneNumber = tdd; }
                                     if (pager != "") { cont.Telephones.PagerTelephoneNumber = pager; }
                                     if (anniversary != "") { cont.Events.WeddingAnniversary = DateTime.Parse(anniversary); }
                                     if (initials != "") { cont.NameInfo.Initials = initials; }
                                     if (last_name != "") { cont.NameInfo.Surname = last_name; }
                                     if (biz_street != "") { cont.PhysicalAddresses.WorkAddress.Street = biz_street; }
                                     if (biz_city != "") { cont.PhysicalAddresses.WorkAddress.City = biz_city; }
                                     if (biz_state != "") { cont.PhysicalAddresses.WorkAddress.StateOrProvince = biz_state; }
                                     if (home_street != "") { cont.PhysicalAddresses.HomeAddress.Street = home_street; }
                                     if (home_city != "") { cont.PhysicalAddresses.HomeAddress.City = home_city; }
                                     if (home_state != "") { cont.PhysicalAddresses.HomeAddress.StateOrProvince = home_state; }
                                     // The customer name fields come after the personal ones, so a
                                     // non-empty customer value replaces the given name, initials
                                     // or surname set above.
                                     if (customerfirst_name != "") { cont.NameInfo.GivenName = customerfirst_name; }
                                     if (customerinitials != "") { cont.NameInfo.Initials = customerinitials; }
                                     if (customerlast_name != "") { cont.NameInfo.Surname = customerlast_name; }
                                     // customermail shares HomeAddress.Address with home_address
                                     // and, coming later, replaces it when both are present.
                                     if (customermail != "") { cont.PhysicalAddresses.HomeAddress.Address = customermail; }
                                     if (othermail != "") { cont.PhysicalAddresses.OtherAddress.Address = othermail; }
                                     if (bizmail != "") { cont.PhysicalAddresses.WorkAddress.Address = bizmail; }
                                     // A non-empty bodyText replaces any Body already taken from
                                     // the comment field.
                                     if (bodyText != "") { cont.Body = bodyText; }
                                    // Only documents with embedded objects are scanned. Each item
                                    // whose name matches ConstStrings.RichText is treated as
                                    // naming one attachment through its first value, so an item
                                    // with no values throws and the per-entry catch takes over.
                                    if (nthDoc.HasEmbedded)
                                    {
                                        object[] items = nthDoc.Items;
                                        foreach (NotesItem itm in items)
                                        {
                                            if (itm.Name.Equals(ConstStrings.RichText))
                                            { 
                                                object[] values = itm.Values;
                                                attachments = attachments + values[0].ToString() + ConstStrings.attseparator;
                                                // Each entry extracts into its own folder, named by
                                                // tempPath plus rowCount. For example, entry 7 uses
                                                // tempPath + "7". This keeps files with the same
                                                // name from different contacts apart.
                                                // CreateDirectory does nothing if the folder already
                                                // exists.
                                                string filePath = tempPath + rowCount.ToString();
                                                System.IO.Directory.CreateDirectory(filePath);
                                                // Path.GetFileName drops any directory part of the
                                                // stored name, so the file always lands directly
                                                // inside the entry's folder.
                                                string fileName = filePath + ConstStrings.bs + System.IO.Path.GetFileName(values[0].ToString());
                                                // Extraction sits outside the inner try. If it
                                                // fails, the whole entry fails, and in this format
                                                // the contact is never added to destinationFolder.
                                                nthDoc.GetAttachment(values[0].ToString()).ExtractFile(fileName);
                                                try
                                                {
                                                    // Reading the extracted file and attaching it are
                                                    // guarded separately. If they fail, only that
                                                    // attachment is skipped and the contact is still
                                                    // written.
                                                    cont.Attachments.Add(fileName, System.IO.File.ReadAllBytes(fileName));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    // In this format contacts are added to the shared destinationFolder
                                    // store one at a time instead of being written to separate
                                    // files.
                                    destinationFolder.AddMapiMessageItem(cont);
                                 }
                                 else if (exportFormat == ConstStrings.thunderbird)
                                 {
                                     // The file name starts with the first name, or the customer
                                     // first name when the first name is empty, passed through
                                     // RemoveSpecialCharacters. The separator and rowCount follow.
                                     // The row number keeps names unique even when two contacts
                                     // share a name or have none.
                                     string tempfirstname = first_name;
                                     if (tempfirstname == "") { tempfirstname = customerfirst_name; }
                                     tempfirstname = RemoveSpecialCharacters(tempfirstname);
                                     string filename = destination + ConstStrings.bs + tempfirstname + ConstStrings.uscore + rowCount.ToString() + ConstStrings.vcfext;
                                     // If the whole path exceeds 250 characters, the name part is
                                     // cut to its first 50 characters. Math.Min keeps a shorter
                                     // name whole when the length comes mostly from destination,
                                     // so a long destination can still give a path over the limit.
                                     if (filename.Length > 250)
                                     {
                                         filename = destination + ConstStrings.bs + tempfirstname.Substring(0, Math.Min(50, tempfirstname.Length)) + ConstStrings.uscore + rowCount.ToString() + ConstStrings.vcfext;
                                     }
                                     // This mapping, including its override order, matches the
                                     // previous branch. A change to one of the three mappings has
                                     // to be repeated in the others to keep the formats
                                     // consistent.
                                     cont = new MapiContact();
                                     if (nickname != "") { cont.NameInfo.Nickname = nickname; }
                                     if (company != "") { cont.ProfessionalInfo.CompanyName = company; }
                                     if (title != "") { cont.ProfessionalInfo.Title = title; }
                                     if (department != "") { cont.ProfessionalInfo.DepartmentName = department; }
                                     if (home_address != "") { cont.PhysicalAddresses.HomeAddress.Address = home_address; }
                                     if (body != "") { cont.Body = body; }
                                     if (assistant != "") { cont.ProfessionalInfo.Assistant = assistant; }
                                     if (children != "") { cont.PersonalInfo.Children = children.Split(','); }
                                     if (business != "") { cont.Telephones.BusinessTelephoneNumber = business; }
                                     if (businessfax != "") { cont.ElectronicAddresses.BusinessFax.FaxNumber = businessfax; }
                                     if (car != "") { cont.Telephones.CarTelephoneNumber = car; }
                                     if (business2 != "") { cont.Telephones.Business2TelephoneNumber = business2; }
                                     if (home != "") { cont.Telephones.HomeTelephoneNumber = home; }
                                     if (home_fax != "") { cont.ElectronicAddresses.HomeFax.FaxNumber = home_fax; }
                                     if (homepage != "") { cont.PersonalInfo.PersonalHomePage = homepage; }
                                     if (biz_postalcode != "") { cont.PhysicalAddresses.WorkAddress.PostalCode = biz_postalcode; }
                                     if (biz_country != "") { cont.PhysicalAddresses.WorkAddress.Country = biz_country; }
                                     if (home_postalcode != "") { cont.PhysicalAddresses.HomeAddress.PostalCode = home_postalcode; }
                                     if (home_country != "") { cont.PhysicalAddresses.HomeAddress.Country = home_country; }
                                     if (birthday != "") { cont.Events.Birthday = DateTime.Parse(birthday); }
                                     if (display_name != "") { cont.ElectronicAddresses.Email1.DisplayName = display_name; }
                                     if (email != "") { cont.ElectronicAddresses.Email1.EmailAddress = email; }
                                     if (first_name != "") { cont.NameInfo.GivenName = first_name; }
                                     if (tdd != "") { cont.Telephones.TtyTddPhoneNumber = tdd; }
                                     if (pager != "") { cont.Telephones.PagerTelephoneNumber = pager; }
                                     if (anniversary != "") { cont.Events.WeddingAnniversary = DateTime.Parse(anniversary); }
                                     if (initials != "") { cont.NameInfo.Initials = initials; }
                                     if (last_name != "") { cont.NameInfo.Surname = last_name; }
                                     if (biz_street != "") { cont.PhysicalAddresses.WorkAddress.Street = biz_street; }
                                     if (biz_city != "") { cont.PhysicalAddresses.WorkAddress.City = biz_city; }
                                     if (biz_state != "") { cont.PhysicalAddresses.WorkAddress.StateOrProvince = biz_state; }
                                     if (home_street != "") { cont.PhysicalAddresses.HomeAddress.Street = home_street; }
                                     if (home_city != "") { cont.PhysicalAddresses.HomeAddress.City = home_city; }
                                     if (home_state != "") { cont.PhysicalAddresses.HomeAddress.StateOrProvince = home_state; }
                                     if (customerfirst_name != "") { cont.NameInfo.GivenName = customerfirst_name; }
                                     if (customerinitials != "") { cont.NameInfo.Initials = customerinitials; }
                                     if (customerlast_name != "") { cont.NameInfo.Surname = customerlast_name; }
                                     if (customermail != "") { cont.PhysicalAddresses.HomeAddress.Address = customermail; }
                                     if (othermail != "") { cont.PhysicalAddresses.OtherAddress.Address = othermail; }
                                     if (bizmail != "") { cont.PhysicalAddresses.WorkAddress.Address = bizmail; }
                                     if (bodyText != "") { cont.Body = bodyText; }
                                     if (nthDoc.HasEmbedded)
                                     {
                                         object[] items = nthDoc.Items;
                                         foreach (NotesItem itm in items)
                                         {
                                             if (itm.Name.Equals(ConstStrings.RichText))
                                             {
                                                 object[] values = itm.Values;
                                                 attachments = attachments + values[0].ToString() + ConstStrings.attseparator;
                                                 // As in the previous branch, attachments go into
                                                 // tempPath plus rowCount before being read back into
                                                 // the contact.
                                                 string filePath = tempPath + rowCount.ToString();
                                                 System.IO.Directory.CreateDirectory(filePath);
                                                 string fileName = filePath + ConstStrings.bs + System.IO.Path.GetFileName(values[0].ToString());
                                                 nthDoc.GetAttachment(values[0].ToString()).ExtractFile(fileName);
                                                 try
                                                 {
                                                     cont.Attachments.Add(fileName, System.IO.File.ReadAllBytes(fileName));
                                                 }
                                                 catch
                                                 {
                                                 }
                                             }
                                         }
                                     }
                                     // The contact is written in the library's Msg format to the
                                     // path built above, giving one output file per entry. If this
                                     // save throws, no file appears for this entry and the loop
                                     // continues.
                                     cont.Save(filename, ContactSaveFormat.Msg);
                                 }
                                 else if (exportFormat == ConstStrings.outlookpst)
                                 {
                                     // The name rules are the same as in the previous branch
                                     // (first name with customer fallback, row number suffix,
                                     // 50-character cut past 250); only the extension constant
                                     // differs.
                                     string tempfirstname = first_name;
                                     if (tempfirstname == "") { tempfirstname = customerfirst_name; }
                                     tempfirstname = RemoveSpecialCharacters(tempfirstname);
                                     string filename = destination + ConstStrings.bs + tempfirstname + ConstStrings.uscore + rowCount.ToString() + ConstStrings.iext;
                                     if (filename.Length > 250)
                                     {
                                         filename = destination + ConstStrings.bs + tempfirstname.Substring(0, Math.Min(50, tempfirstname.Length)) + ConstStrings.uscore + rowCount.ToString() + ConstStrings.iext;
                                     }
                                    // This branch uses the same conditional mapping and override
                                    // order as the two branches before it.
                                    cont = new MapiContact();
                                     if (nickname != "") { cont.NameInfo.Nickname = nickname; }
                                     if (company != "") { cont.ProfessionalInfo.CompanyName = company; }
                                     if (title != "") { cont.ProfessionalInfo.Title = title; }
                                     if (department != "") { cont.ProfessionalInfo.DepartmentName = department; }
                                     if (home_address != "") { cont.PhysicalAddresses.HomeAddress.Address = home_address; }
                                     if (body != "") { cont.Body = body; }
                                     if (assistant != "") { cont.ProfessionalInfo.Assistant = assistant; }
                                     if (children != "") { cont.PersonalInfo.Children = children.Split(','); }
                                     if (business != "") { cont.Telephones.BusinessTelephoneNumber = business; }
                                     if (businessfax != "") { cont.ElectronicAddresses.BusinessFax.FaxNumber = businessfax; }
                                     if (car != "") { cont.Telephones.CarTelephoneNumber = car; }
                                     if (business2 != "") { cont.Telephones.Business2TelephoneNumber = business2; }
                                     if (home != "") { cont.Telephones.HomeTelephoneNumber = home; }
                                     if (home_fax != "") { cont.ElectronicAddresses.HomeFax.FaxNumber = home_fax; }
                                     if (homepage != "") { cont.PersonalInfo.PersonalHomePage = homepage; }
                                     if (biz_postalcode != "") { cont.PhysicalAddresses.WorkAddress.PostalCode = biz_postalcode; }
                                     if (biz_country != "") { cont.PhysicalAddresses.WorkAddress.Country = biz_country; }
                                     if (home_postalcode != "") { cont.PhysicalAddresses.HomeAddress.PostalCode = home_postalcode; }
                                     if (home_country != "") { cont.PhysicalAddresses.HomeAddress.Country = home_country; }
                                     if (birthday != "") { cont.Events.Birthday = DateTime.Parse(birthday); }
                                     if (display_name != "") { cont.ElectronicAddresses.Email1.DisplayName = display_name; }
                                     if (email != "") { cont.ElectronicAddresses.Email1.EmailAddress = email; }
                                     if (first_name != "") { cont.NameInfo.GivenName = first_name; }
                                     if (tdd != "") { cont.Telephones.TtyTddPhoneNumber = tdd; }
                                     if (pager != "") { cont.Telephones.PagerTelephoneNumber = pager; }
                                     if (anniversary != "") { cont.Events.WeddingAnniversary = DateTime.Parse(anniversary); }
                                     if (initials != "") { cont.NameInfo.Initials = initials; }
                                     if (last_name != "") { cont.NameInfo.Surname = last_name; }
                                     if (biz_street != "") { cont.PhysicalAddresses.WorkAddress.Street = biz_street; }
                                     if (biz_city != "") { cont.PhysicalAddresses.WorkAddress.City = biz_city; }
                                     if (biz_state != "") { cont.PhysicalAddresses.WorkAddress.StateOrProvince = biz_state; }
                                     if (home_street != "") { cont.PhysicalAddresses.HomeAddress.Street = home_street; }
                                     if (home_city != "") { cont.PhysicalAddresses.HomeAddress.City = home_city; }
                                     if (home_state != "") { cont.PhysicalAddresses.HomeAddress.StateOrProvince = home_state; }
                                     if (customerfirst_name != "") { cont.NameInfo.GivenName = customerfirst_name; }
                                     if (customerinitials != "") { cont.NameInfo.Initials = customerinitials; }
                                     if (customerlast_name != "") { cont.NameInfo.Surname = customerlast_name; }
                                     if (customermail != "") { cont.PhysicalAddresses.HomeAddress.Address = customermail; }
                                     if (othermail != "") { cont.PhysicalAddresses.OtherAddress.Address = othermail; }
                                     if (bizmail != "") { cont.PhysicalAddresses.WorkAddress.Address = bizmail; }
                                     if (bodyText != "") { cont.Body = bodyText; }
                                     if (nthDoc.HasEmbedded)
                                     {
                                         object[] items = nthDoc.Items;
                                         foreach (NotesItem itm in items)
                                         {
                                             if (itm.Name.Equals(ConstStrings.RichText))
                                             {
                                                 object[] values = itm.Values;
                                                 attachments = attachments + values[0].ToString() + ConstStrings.attseparator;
                                                 // Each entry again gets its own numbered temp
                                                 // folder, so attachments from different contacts do
                                                 // not collide.
                                                 string filePath = tempPath + rowCount.ToString();
                                                 System.IO.Directory.CreateDirectory(filePath);
                                                 string fileName = filePath + ConstStrings.bs + System.IO.Path.GetFileName(values[0].ToString());
                                                 nthDoc.GetAttachment(values[0].ToString()).ExtractFile(fileName);
                                                 try
                                                 {
                                                     cont.Attachments.Add(fileName, System.IO.File.ReadAllBytes(fileName));
                                                 }
                                                 catch
                                                 {
                                                 }
                                             }
                                         }
                                     }
                                     // The contact is written in the library's VCard format to the
                                     // per-entry path. A failure here skips only this entry's
                                     // file.
                                     cont.Save(filename, ContactSaveFormat.VCard);
                                   }
                            }
                             catch (Exception exp)
                            {
                            }
                            // The progress update sits outside the per-entry try, so the counter
                            // and bar advance even for entries that failed. The check on exportOptionListView
                            // decides whether to marshal. The label and bar are both updated in
                            // the same Invoke call.
                            if (exportOptionListView.InvokeRequired){exportOptionListView.Invoke(new MethodInvoker(delegate (){statusLabel.Text=ConstStrings.count +rowCount.ToString();progressBar.Value = rowCount;}));}
                            else{statusLabel.Text = ConstStrings.count + rowCount.ToString();progressBar.Value = rowCount;}
                         }
                         // Closing flushes the rows still buffered in the writer to the file. The
                         // check mirrors the one that opened the writer, which exists only for
                         // this format.
                         if (exportFormat == ConstStrings.csv) { csvWriter.Close(); }
                    }
            }
            catch (Exception ex)
            {
                // Any failure that escapes the per-entry handling is reported here with the
                // product title as the caption and is not rethrown, so the caller sees a normal
                // return.
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }
    }
}
