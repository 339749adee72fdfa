/*
 * Reads the entries of a named view in an open Notes database and turns each one into a
 * clsMessageHeader contact row. LoadContactsFromView walks the view's entries in order and copies
 * dozens of named items from each entry's document through GetItemText. It stores each resulting
 * object both in the form's filteredHeaders list and in messageListView. It depends on form state
 * set elsewhere: notesDatabase must already be open, isCancelRequested is polled once per row, and
 * selectedHeader is a form field that every row reuses. A failure in one row is shown in a message
 * box, and the loop then goes on to the next row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Domino;
using Aspose.Email.Mail;
using MRG.Controls.UI;
using Aspose.Email;
using BrightIdeasSoftware;

namespace WelraVia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills filteredHeaders and the on-screen list from every entry of the named view in notesDatabase.
        /// Each entry becomes one contact row whose fields default to "" when they can't be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadContactsFromView(String name)
        {
            // Two levels of error handling are used. The inner try handles one row at a time, and
            // this outer one catches failures in setting up the view and in the loop condition.
            try
            {
                // A non-empty list is replaced by a new instance rather than cleared, so any other
                // code still holding the old list keeps its old rows. An empty list is kept as it
                // is. Either way, filteredHeaders holds no rows before loading starts.
                if (filteredHeaders.Count > 0)
                {
                    filteredHeaders = new List<clsMessageHeader>();
                }
                // When no database is open, nothing else happens and filteredHeaders stays empty.
                if (notesDatabase != null)
                {
                    NotesView view;
                    // If the view can't be found or read, the exception from GetView or from
                    // reading AllEntries reaches the outer catch at the end. Its message is shown
                    // and no rows are loaded.
                    view = notesDatabase.GetView(name);
                    NotesViewEntryCollection entries = view.AllEntries;
                    if (folderTree.InvokeRequired)
                    {
                        folderTree.Invoke(
                            (MethodInvoker)delegate ()
                            {
                            });
                    }
                    else
                    {
                        // The progress range and the stop button are set up only when this code
                        // already runs on the UI thread and the view holds more than 100 entries.
                        // For example, 250 entries set the maximum to 250 and show the button,
                        // while a view of exactly 100 entries gets neither.
                        if (entries.Count > 100)
                        {
                            progressBar.Maximum = entries.Count;
                        }
                        if (entries.Count > 100)
                        {
                            stopButton.Visible = true;
                        }
                    }
                    // rowCount runs from 1 to entries.Count inclusive because GetNthEntry takes
                    // 1-based positions. The same number becomes the header's no, so the first
                    // contact is numbered 1 and the last is numbered entries.Count.
                    for (int rowCount = 1; rowCount <= entries.Count; rowCount++)
                    {
                        // Cancellation is checked once per row. Rows already added stay in
                        // filteredHeaders and on screen.
                        if (isCancelRequested)
                        {
                            break;
                        }
                        // The body strings are declared outside the inner try. plainbody is never
                        // filled from the document, so every row ends up with an empty plainbody.
                        string htmlbody = "";
                        string plainbody = "";
                        try
                        {
                            // The entry is fetched by its position on each pass. An exception
                            // here, or anywhere later in this row, goes to the per-row catch below
                            // instead of ending the whole load.
                            NotesViewEntry rowEntry = (NotesViewEntry)entries.GetNthEntry(rowCount);

                            // Every field starts as an empty string. A field that is never
                            // reached, because the entry is null or because the reads stop
                            // partway, therefore keeps "" on the header instead of null.
                            string ShortName = "";
                            string CompanyName = "";
                            string JobTitle = "";
                            string Department = "";
                            string Location = "";

                            string Comment = "";
                            string Assistant = "";
                            string Manager = "";
                            string Spouse = "";
                            string Children = "";

                            string OfficePhoneNumber = "";
                            string OfficeFAXPhoneNumber = "";
                            string CellPhoneNumber = "";
                            string PhoneNumber_6 = "";
                            string PhoneNumber = "";

                            string HomeFAXPhoneNumber = "";
                            string WebSite = "";
                            string OfficeZIP = "";
                            string OfficeCountry = "";
                            string Zip = "";
                            string country = "";
                            string Birthday = "";//Narozeniny
                            string Form = "";
                            string HomeAddress = "";
                            string FullName = "";
                            string AreaCodeFromLoc = "";
                            string MiscPhone1 = "";
                            string MiscPhone2 = "";
                            string MiscPhone3 = "";
                            string PersPager = "";
                            string Anniversary = "";

                            string AltFullNameSort = "";

                            string MailDomain = "";
                            string MailSystem = "";
                            string NameDisplayPref = "";
                            string Title = "";
                            string Suffix = "";
                            string Categories = "";
                            string OfficeStreetAddress = "";
                            string OfficeCity = "";
                            string OfficeState = "";
                            string StreetAddress = "";
                            string City = "";
                            string State = "";
                            string FirstName = "";
                            string MiddleInitial = "";
                            string LastName = "";
                            string MailAddress = "";
                            string AltFullName = "";
                            string AltFullNameLanguage = "";
                            string InternetAddress = "";
                            string BusinessAddress = "";
                            string szDate2 = "";

                            // A null entry skips all reads. The row is still built and added
                            // below, with every text field empty, including szFrom.
                            if (rowEntry != null)
                            {
                                try
                                {
                                    // All item reads share this one try, and its catch does
                                    // nothing. If one read throws, the fields assigned before it
                                    // keep their values, the later ones stay "", and the row is
                                    // still added without any message, unlike a failure caught by
                                    // the per-row catch.
                                    NotesDocument document = rowEntry.Document;

                                    htmlbody = GetItemText(document.GetItemValue("Body"));
                                    // Header fields don't always match the item names they come
                                    // from. ShortName comes from z_FormalName1, CompanyName from
                                    // Subject, Children from z_NickName1, PhoneNumber from
                                    // HomePhoneNumber, Zip from PostalCode, and MailAddress from
                                    // EmailAddress. Renaming either side means keeping this
                                    // mapping in step.
                                    ShortName = GetItemText(document.GetItemValue("z_FormalName1"));
                                    CompanyName = GetItemText(document.GetItemValue("Subject"));
                                    // The Title item is read twice, into JobTitle here and into
                                    // Title further down, so those two header fields always hold
                                    // the same text.
                                    JobTitle = GetItemText(document.GetItemValue("Title"));
                                    Department = GetItemText(document.GetItemValue("Department"));

                                    Location = GetItemText(document.GetItemValue("Location"));
                                    Comment = GetItemText(document.GetItemValue("Comment"));
                                    Assistant = GetItemText(document.GetItemValue("Assistant"));
                                    Manager = GetItemText(document.GetItemValue("Manager"));
                                    Spouse = GetItemText(document.GetItemValue("Spouse"));

                                    Children = GetItemText(document.GetItemValue("z_NickName1"));
                                    OfficePhoneNumber = GetItemText(document.GetItemValue("OfficePhoneNumber"));
                                    OfficeFAXPhoneNumber = GetItemText(document.GetItemValue("OfficeFAXPhoneNumber"));
                                    CellPhoneNumber = GetItemText(document.GetItemValue("CellPhoneNumber"));

                                    PhoneNumber_6 = GetItemText(document.GetItemValue("PhoneNumber_6"));
                                    PhoneNumber = GetItemText(document.GetItemValue("HomePhoneNumber"));
                                    HomeFAXPhoneNumber = GetItemText(document.GetItemValue("HomeFAXPhoneNumber"));
                                    WebSite = GetItemText(document.GetItemValue("WebSite"));
                                    OfficeZIP = GetItemText(document.GetItemValue("OfficeZIP"));

                                    OfficeCountry = GetItemText(document.GetItemValue("OfficeCountry"));
                                    Zip = GetItemText(document.GetItemValue("PostalCode"));
                                    country = GetItemText(document.GetItemValue("Country"));
                                    Birthday = GetItemText(document.GetItemValue("Birthday"));//Narozeniny
                                    Form = GetItemText(document.GetItemValue("Form"));

                                    HomeAddress = GetItemText(document.GetItemValue("HomeAddress"));
                                    FullName = GetItemText(document.GetItemValue("FullName"));
                                    AreaCodeFromLoc = GetItemText(document.GetItemValue("AreaCodeFromLoc"));
                                    MiscPhone1 = GetItemText(document.GetItemValue("MiscPhone1"));
                                    MiscPhone2 = GetItemText(document.GetItemValue("MiscPhone2"));

                                    MiscPhone3 = GetItemText(document.GetItemValue("MiscPhone3"));
                                    PersPager = GetItemText(document.GetItemValue("PersPager"));
                                    Anniversary = GetItemText(document.GetItemValue("Anniversary"));

                                    AltFullNameSort = GetItemText(document.GetItemValue("AltFullNameSort"));

                                    MailDomain = GetItemText(document.GetItemValue("MailDomain")); // domena
                                    MailSystem = GetItemText(document.GetItemValue("MailSystem"));
                                    NameDisplayPref = GetItemText(document.GetItemValue("NameDisplayPref"));
                                    Title = GetItemText(document.GetItemValue("Title"));
                                    Suffix = GetItemText(document.GetItemValue("Suffix"));

                                    Categories = GetItemText(document.GetItemValue("Categories"));
                                    OfficeStreetAddress = GetItemText(document.GetItemValue("OfficeStreetAddress"));
                                    OfficeCity = GetItemText(document.GetItemValue("OfficeCity"));
                                    OfficeState = GetItemText(document.GetItemValue("OfficeState"));
                                    StreetAddress = GetItemText(document.GetItemValue("StreetAddress"));

                                    City = GetItemText(document.GetItemValue("City"));
                                    State = GetItemText(document.GetItemValue("State"));
                                    FirstName = GetItemText(document.GetItemValue("FirstName"));
                                    MiddleInitial = GetItemText(document.GetItemValue("MiddleInitial"));
                                    LastName = GetItemText(document.GetItemValue("LastName"));

                                    MailAddress = GetItemText(document.GetItemValue("EmailAddress")); //mail
                                    AltFullName = GetItemText(document.GetItemValue("AltFullName"));
                                    AltFullNameLanguage = GetItemText(document.GetItemValue("AltFullNameLanguage"));
                                    InternetAddress = GetItemText(document.GetItemValue("InternetAddress"));
                                    BusinessAddress = GetItemText(document.GetItemValue("BusinessAddress"));

                                    // _ModifiedInThisFile is later stored as szDate. It is kept as
                                    // the text that GetItemText returns and is not parsed into a
                                    // date.
                                    szDate2 = GetItemText(document.GetItemValue("_ModifiedInThisFile"));
                                    if (document.HasEmbedded)
                                    {
                                        object[] attachments = (object[])document.Items;
                                        foreach (NotesItem item in attachments)
                                        {
                                            if (item.Name.Equals("$FILE"))
                                            {
                                                object[] fileName = (object[])item.Values;

                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            // The entry reference is dropped once its document has been read.
                            // Nothing below uses rowEntry again.
                            rowEntry = null;

                            // Creates a new object for each message to be added in the list before such object is added to filteredHeaders
                            selectedHeader = new clsMessageHeader();

                            selectedHeader.no = rowCount;
                            // The display name falls back to FirstName only when FullName is
                            // empty. For example, FullName "" with FirstName "Eva" gives szFrom
                            // "Eva", and a non-empty FullName is used whatever FirstName holds. If
                            // both are empty, szFrom is empty.
                            if (FullName == "")
                            {
                                selectedHeader.szFrom = FirstName;
                            }
                            else
                            {
                                selectedHeader.szFrom = FullName;
                            }

                            // szSubject and CompanyName both receive the text read from the
                            // Subject item.
                            selectedHeader.szSubject = CompanyName;

                            selectedHeader.ShortName = ShortName;
                            selectedHeader.CompanyName = CompanyName;
                            selectedHeader.JobTitle = JobTitle;
                            selectedHeader.Department = Department;
                            selectedHeader.Location = Location;

                            selectedHeader.Comment = Comment;
                            selectedHeader.Assistant = Assistant;
                            selectedHeader.Manager = Manager;
                            selectedHeader.Spouse = Spouse;
                            selectedHeader.Children = Children;

                            selectedHeader.OfficePhoneNumber = OfficePhoneNumber;
                            selectedHeader.OfficeFAXPhoneNumber = OfficeFAXPhoneNumber;
                            selectedHeader.CellPhoneNumber = CellPhoneNumber;
                            selectedHeader.PhoneNumber_6 = PhoneNumber_6;
                            selectedHeader.PhoneNumber = PhoneNumber;

                            selectedHeader.HomeFAXPhoneNumber = HomeFAXPhoneNumber;
                            selectedHeader.WebSite = WebSite;
                            selectedHeader.OfficeZIP = OfficeZIP;
                            selectedHeader.OfficeCountry = OfficeCountry;
                            selectedHeader.Zip = Zip;
                            selectedHeader.country = country;
                            selectedHeader.Birthday = Birthday;//Narozeniny
                            selectedHeader.Form = Form;
                            selectedHeader.HomeAddress = HomeAddress;

                            selectedHeader.FullName = FullName;
                            selectedHeader.AreaCodeFromLoc = AreaCodeFromLoc;
                            selectedHeader.MiscPhone1 = MiscPhone1;
                            selectedHeader.MiscPhone2 = MiscPhone2;
                            selectedHeader.MiscPhone3 = MiscPhone3;
                            selectedHeader.PersPager = PersPager;
                            selectedHeader.Anniversary = Anniversary;

                            selectedHeader.AltFullNameSort = AltFullNameSort;

                            selectedHeader.MailDomain = MailDomain;
                            selectedHeader.MailSystem = MailSystem;
                            selectedHeader.NameDisplayPref = NameDisplayPref;
                            selectedHeader.Title = Title;
                            selectedHeader.Suffix = Suffix;

                            selectedHeader.Categories = Categories;
                            selectedHeader.OfficeStreetAddress = OfficeStreetAddress;
                            selectedHeader.OfficeCity = OfficeCity;
                            selectedHeader.OfficeState = OfficeState;
                            selectedHeader.StreetAddress = StreetAddress;

                            selectedHeader.City = City;
                            selectedHeader.State = State;
                            selectedHeader.FirstName = FirstName;
                            selectedHeader.MiddleInitial = MiddleInitial;
                            selectedHeader.LastName = LastName;

                            selectedHeader.MailAddress = MailAddress;
                            selectedHeader.AltFullName = AltFullName;
                            selectedHeader.AltFullNameLanguage = AltFullNameLanguage;
                            selectedHeader.InternetAddress = InternetAddress;
                            selectedHeader.BusinessAddress = BusinessAddress;


                            // htmlbody holds the Body item's text, and plainbody is still the
                            // empty string it was given at the start of the row.
                            selectedHeader.htmlbody = htmlbody;
                            selectedHeader.plainbody = plainbody;
                            // szDate receives the _ModifiedInThisFile text read above, or "" when
                            // that read was skipped or failed.
                            selectedHeader.szDate = szDate2;
                            // Every row from this method is tagged with the contact message class
                            // IPM.Contact, and its szATTSTAT is always empty.
                            selectedHeader.szTYPE = "IPM.Contact";
                            selectedHeader.szATTSTAT = "";

                            // --> Aded onto account's messages lists 
                            filteredHeaders.Add(selectedHeader);

                            // --> Add On Screen List   

                            if (messageListView.InvokeRequired)
                            {
                                // The delegate captures the selectedHeader field, not a copy of it.
                                // Invoke blocks until the UI thread has run the delegate, so the
                                // object is added before the next row assigns a new selectedHeader.
                                // Switching to BeginInvoke could add a later row's object instead.
                                messageListView.Invoke(
                                    (MethodInvoker)delegate ()
                                    {
                                        messageListView.AddObject(selectedHeader);
                                    });
                            }
                            else
                            {
                                // When this code is already on the UI thread, the row is added
                                // directly and the progress bar moves to rowCount. The Invoke
                                // branch above adds the row but never updates the progress bar.
                                messageListView.AddObject(selectedHeader);
                                if (progressBar != null)
                                {
                                    // rowCount never exceeds entries.Count, so the value stays within
                                    // the maximum set above when the view has more than 100
                                    // entries.
                                    progressBar.Value = rowCount;
                                }
                            }
                        }

                        catch (Exception errH)
                        {
                            // A failure while building or adding one row shows its message, and
                            // the loop continues with the next rowCount. If the failure came
                            // before filteredHeaders.Add, the row is missing from both lists. If
                            // it came from AddObject, the row is already in filteredHeaders but
                            // not shown on screen.
                            MessageBox.Show(errH.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                // Only failures outside the per-row try reach this catch, such as GetView,
                // AllEntries or entries.Count throwing. Rows already added before such a failure
                // stay in filteredHeaders and on screen.
                MessageBox.Show(exe.Message.ToString());
            }
        }
    }
}
