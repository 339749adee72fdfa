using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Domino;
using Aspose.Email.Mail;
using MRG.Controls.UI;
using Aspose.Email;
using Aspose.Email.Mail.Ost;
using Aspose.Email.Mail.Pst;
using Paravit;
using Microsoft.Exchange.WebServices.Data;

namespace WelraVia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills MessageHeaders and the on-screen list from every entry of the named view in dbCur.
        /// Each entry becomes one contact row whose fields default to "" when they can't be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildList(String name)
        {
            try
            {
                // A new list is assigned instead of clearing the old one, so the list object from
                // an earlier load is left as it was. An empty list is simply kept.
                if (MessageHeaders.Count > 0)
                {
                    MessageHeaders = new List<clsMessageHeader>();
                }
                // With no open database the method returns without loading anything and shows no
                // message.
                if (dbCur != null)
                {
                    NotesView myView;
                    myView = dbCur.GetView(name);
                    // AllEntries is read once, and its Count sets both the loop bound and the
                    // progress range.
                    NotesViewEntryCollection myVC = myView.AllEntries;
                    if (files.InvokeRequired)
                    {
                        files.Invoke(
                            (MethodInvoker)delegate ()
                            {
                            });
                    }
                    else
                    {
                        // The progress bar maximum is set and the list toggle shown only for views
                        // with more than 100 entries.
                        if (myVC.Count > 100)
                        {
                            filesLoadProgressBar.Maximum = myVC.Count;
                        }
                        if (myVC.Count > 100)
                        {
                            toggleListsHidden.Visible = true;
                        }
                    }
                    // Notes view entry collections are 1-based, so GetNthEntry runs from 1 to
                    // Count inclusive. Starting at 0 or stopping before Count would misalign the
                    // rows.
                    for (int rowCount = 1; rowCount <= myVC.Count; rowCount++)
                    {
                        // Cancellation is checked once per row. Rows already added stay in
                        // MessageHeaders and on screen.
                        if (userCancel)
                        {
                            break;
                        }
                        string htmlbody = "";
                        string plainbody = "";
                        // Each row has its own handler, so one failing row shows a message box and
                        // the loop goes on to the next entry.
                        try
                        {
                            NotesViewEntry rowEntry = (NotesViewEntry)myVC.GetNthEntry(rowCount);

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

                            if (rowEntry != null)
                            {
                                // Read errors here are swallowed. Every field that wasn't read yet
                                // keeps its "" default, and the row is still added to the list.
                                try
                                {
                                    NotesDocument rowDocNum = rowEntry.Document;

                                    htmlbody = FixItemToText(rowDocNum.GetItemValue("Body"));
                                    ShortName = FixItemToText(rowDocNum.GetItemValue("z_FormalName1"));
                                    // The Subject item is stored as the company name, and it is
                                    // also used below as the row's subject column.
                                    CompanyName = FixItemToText(rowDocNum.GetItemValue("Subject"));
                                    // JobTitle and Title (below) both read the same "Title" item,
                                    // so they always hold the same value.
                                    JobTitle = FixItemToText(rowDocNum.GetItemValue("Title"));
                                    Department = FixItemToText(rowDocNum.GetItemValue("Department"));

                                    Location = FixItemToText(rowDocNum.GetItemValue("Location"));
                                    Comment = FixItemToText(rowDocNum.GetItemValue("Comment"));
                                    Assistant = FixItemToText(rowDocNum.GetItemValue("Assistant"));
                                    Manager = FixItemToText(rowDocNum.GetItemValue("Manager"));
                                    Spouse = FixItemToText(rowDocNum.GetItemValue("Spouse"));

                                    // Children is filled from the z_NickName1 item, not from an
                                    // item named Children.
                                    Children = FixItemToText(rowDocNum.GetItemValue("z_NickName1"));
                                    OfficePhoneNumber = FixItemToText(rowDocNum.GetItemValue("OfficePhoneNumber"));
                                    OfficeFAXPhoneNumber = FixItemToText(rowDocNum.GetItemValue("OfficeFAXPhoneNumber"));
                                    CellPhoneNumber = FixItemToText(rowDocNum.GetItemValue("CellPhoneNumber"));

                                    PhoneNumber_6 = FixItemToText(rowDocNum.GetItemValue("PhoneNumber_6"));
                                    // PhoneNumber holds the HomePhoneNumber item.
                                    PhoneNumber = FixItemToText(rowDocNum.GetItemValue("HomePhoneNumber"));
                                    HomeFAXPhoneNumber = FixItemToText(rowDocNum.GetItemValue("HomeFAXPhoneNumber"));
                                    WebSite = FixItemToText(rowDocNum.GetItemValue("WebSite"));
                                    OfficeZIP = FixItemToText(rowDocNum.GetItemValue("OfficeZIP"));

                                    OfficeCountry = FixItemToText(rowDocNum.GetItemValue("OfficeCountry"));
                                    // Zip holds the PostalCode item.
                                    Zip = FixItemToText(rowDocNum.GetItemValue("PostalCode"));
                                    country = FixItemToText(rowDocNum.GetItemValue("Country"));
                                    Birthday = FixItemToText(rowDocNum.GetItemValue("Birthday"));//Narozeniny
                                    Form = FixItemToText(rowDocNum.GetItemValue("Form"));

                                    HomeAddress = FixItemToText(rowDocNum.GetItemValue("HomeAddress"));
                                    FullName = FixItemToText(rowDocNum.GetItemValue("FullName"));
                                    AreaCodeFromLoc = FixItemToText(rowDocNum.GetItemValue("AreaCodeFromLoc"));
                                    MiscPhone1 = FixItemToText(rowDocNum.GetItemValue("MiscPhone1"));
                                    MiscPhone2 = FixItemToText(rowDocNum.GetItemValue("MiscPhone2"));

                                    MiscPhone3 = FixItemToText(rowDocNum.GetItemValue("MiscPhone3"));
                                    PersPager = FixItemToText(rowDocNum.GetItemValue("PersPager"));
                                    Anniversary = FixItemToText(rowDocNum.GetItemValue("Anniversary"));

                                    AltFullNameSort = FixItemToText(rowDocNum.GetItemValue("AltFullNameSort"));

                                    MailDomain = FixItemToText(rowDocNum.GetItemValue("MailDomain")); // domena
                                    MailSystem = FixItemToText(rowDocNum.GetItemValue("MailSystem"));
                                    NameDisplayPref = FixItemToText(rowDocNum.GetItemValue("NameDisplayPref"));
                                    Title = FixItemToText(rowDocNum.GetItemValue("Title"));
                                    Suffix = FixItemToText(rowDocNum.GetItemValue("Suffix"));

                                    Categories = FixItemToText(rowDocNum.GetItemValue("Categories"));
                                    OfficeStreetAddress = FixItemToText(rowDocNum.GetItemValue("OfficeStreetAddress"));
                                    OfficeCity = FixItemToText(rowDocNum.GetItemValue("OfficeCity"));
                                    OfficeState = FixItemToText(rowDocNum.GetItemValue("OfficeState"));
                                    StreetAddress = FixItemToText(rowDocNum.GetItemValue("StreetAddress"));

                                    City = FixItemToText(rowDocNum.GetItemValue("City"));
                                    State = FixItemToText(rowDocNum.GetItemValue("State"));
                                    FirstName = FixItemToText(rowDocNum.GetItemValue("FirstName"));
                                    MiddleInitial = FixItemToText(rowDocNum.GetItemValue("MiddleInitial"));
                                    LastName = FixItemToText(rowDocNum.GetItemValue("LastName"));

                                    MailAddress = FixItemToText(rowDocNum.GetItemValue("EmailAddress")); //mail
                                    AltFullName = FixItemToText(rowDocNum.GetItemValue("AltFullName"));
                                    AltFullNameLanguage = FixItemToText(rowDocNum.GetItemValue("AltFullNameLanguage"));
                                    InternetAddress = FixItemToText(rowDocNum.GetItemValue("InternetAddress"));
                                    BusinessAddress = FixItemToText(rowDocNum.GetItemValue("BusinessAddress"));

                                    // The _ModifiedInThisFile item becomes the row's date column
                                    // (szDate).
                                    szDate2 = FixItemToText(rowDocNum.GetItemValue("_ModifiedInThisFile"));
                                    if (rowDocNum.HasEmbedded)
                                    {
                                        object[] attachments = (object[])rowDocNum.Items;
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
                            // The entry reference is dropped before the next GetNthEntry call.
                            rowEntry = null;

                            // Creates a new object for each message to be added in the list before such object is added to messageHeaders
                            msgHeader = new clsMessageHeader();

                            // no is the 1-based position in the view, which matches the progress
                            // value set for this row.
                            msgHeader.no = rowCount;
                            // The sender column falls back to FirstName when FullName is empty. If
                            // both are empty, it stays "".
                            if (FullName == "")
                            {
                                msgHeader.szFrom = FirstName;
                            }
                            else
                            {
                                msgHeader.szFrom = FullName;
                            }

                            msgHeader.szSubject = CompanyName;

                            msgHeader.ShortName = ShortName;
                            msgHeader.CompanyName = CompanyName;
                            msgHeader.JobTitle = JobTitle;
                            msgHeader.Department = Department;
                            msgHeader.Location = Location;

                            msgHeader.Comment = Comment;
                            msgHeader.Assistant = Assistant;
                            msgHeader.Manager = Manager;
                            msgHeader.Spouse = Spouse;
                            msgHeader.Children = Children;

                            msgHeader.OfficePhoneNumber = OfficePhoneNumber;
                            msgHeader.OfficeFAXPhoneNumber = OfficeFAXPhoneNumber;
                            msgHeader.CellPhoneNumber = CellPhoneNumber;
                            msgHeader.PhoneNumber_6 = PhoneNumber_6;
                            msgHeader.PhoneNumber = PhoneNumber;

                            msgHeader.HomeFAXPhoneNumber = HomeFAXPhoneNumber;
                            msgHeader.WebSite = WebSite;
                            msgHeader.OfficeZIP = OfficeZIP;
                            msgHeader.OfficeCountry = OfficeCountry;
                            msgHeader.Zip = Zip;
                            msgHeader.country = country;
                            msgHeader.Birthday = Birthday;//Narozeniny
                            msgHeader.Form = Form;
                            msgHeader.HomeAddress = HomeAddress;

                            msgHeader.FullName = FullName;
                            msgHeader.AreaCodeFromLoc = AreaCodeFromLoc;
                            msgHeader.MiscPhone1 = MiscPhone1;
                            msgHeader.MiscPhone2 = MiscPhone2;
                            msgHeader.MiscPhone3 = MiscPhone3;
                            msgHeader.PersPager = PersPager;
                            msgHeader.Anniversary = Anniversary;

                            msgHeader.AltFullNameSort = AltFullNameSort;

                            msgHeader.MailDomain = MailDomain;
                            msgHeader.MailSystem = MailSystem;
                            msgHeader.NameDisplayPref = NameDisplayPref;
                            msgHeader.Title = Title;
                            msgHeader.Suffix = Suffix;

                            msgHeader.Categories = Categories;
                            msgHeader.OfficeStreetAddress = OfficeStreetAddress;
                            msgHeader.OfficeCity = OfficeCity;
                            msgHeader.OfficeState = OfficeState;
                            msgHeader.StreetAddress = StreetAddress;

                            msgHeader.City = City;
                            msgHeader.State = State;
                            msgHeader.FirstName = FirstName;
                            msgHeader.MiddleInitial = MiddleInitial;
                            msgHeader.LastName = LastName;

                            msgHeader.MailAddress = MailAddress;
                            msgHeader.AltFullName = AltFullName;
                            msgHeader.AltFullNameLanguage = AltFullNameLanguage;
                            msgHeader.InternetAddress = InternetAddress;
                            msgHeader.BusinessAddress = BusinessAddress;


                            msgHeader.htmlbody = htmlbody;
                            msgHeader.plainbody = plainbody;
                            msgHeader.szDate = szDate2;
                            // This type string marks every row built here as a contact, not a mail
                            // message.
                            msgHeader.szTYPE = "App.IPM.Contact";
                            msgHeader.szATTSTAT = "";

                            // --> Aded onto account's messages lists 
                            MessageHeaders.Add(msgHeader);

                            // --> Add On Screen List   

                            if (filesListView.InvokeRequired)
                            {
                                // The delegate captures the msgHeader field, not a copy of it.
                                // Invoke blocks until the UI thread has run the delegate, so the
                                // object is added before the next row assigns a new msgHeader.
                                // Switching to BeginInvoke could add a later row's object instead.
                                filesListView.Invoke(
                                    (MethodInvoker)delegate ()
                                    {
                                        filesListView.AddObject(msgHeader);
                                    });
                            }
                            else
                            {
                                filesListView.AddObject(msgHeader);
                                if (filesLoadProgressBar != null)
                                {
                                    // rowCount never exceeds myVC.Count, so the value stays within
                                    // the maximum set above when the view has more than 100
                                    // entries.
                                    filesLoadProgressBar.Value = rowCount;
                                }
                            }
                        }

                        catch (Exception errH)
                        {
                            // Shows only the message of a per-row failure, and then continues with
                            // the next row.
                            MessageBox.Show(errH.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                // Failures outside the row loop, such as opening the view, end the whole load
                // after the message. Rows added before that point remain.
                MessageBox.Show(exe.Message.ToString());
            }
        }
    }
}
