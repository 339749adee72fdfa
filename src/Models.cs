using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>Product information: title, version and the product's web addresses.</summary>
    public class Product
    {
        public string pd_title, pd_version, pd_buyurl, pd_sales, pd_support, pd_helpurl, pd_support_url, pd_about_url, pd_contact_url, pd_demo_url;
    }

    /// <summary>The licence plan handed to the migration dialogs.</summary>
    public class Lisense
    {
        public string Plan;
    }

    /// <summary>One Notes view: its name, entry count, tree path, folder class and the tree node showing it.</summary>
    public class FolderList
    {
        public string foldername;
        public int record;
        public string folderpath;
        public string type;
        public TreeNode TreeNode;
    }

    /// <summary>An attachment extracted to disk.</summary>
    public class AttachmentList
    {
        public string fileName;
        public string filepath;
    }

    /// <summary>One row of the message list: mail, appointment, task or contact.</summary>
    public class clsMessageHeader
    {
        public int no;
        public string szFrom, szTo, szCc, szBcc, szSubject, szDate, szTYPE, szATTSTAT, htmlbody, plainbody;
        public string locations, startdate, enddate, startdate_timezone, enddate_timezone;
        public List<AttachmentList> List_Attachment = new List<AttachmentList>();
        public string ShortName, CompanyName, JobTitle, Department, Location, Comment, Assistant, Manager, Spouse, Children,
            OfficePhoneNumber, OfficeFAXPhoneNumber, CellPhoneNumber, PhoneNumber_6, PhoneNumber, HomeFAXPhoneNumber, WebSite,
            OfficeZIP, OfficeCountry, Zip, country, Birthday, Form, HomeAddress, FullName, AreaCodeFromLoc, MiscPhone1,
            MiscPhone2, MiscPhone3, PersPager, Anniversary, AltFullNameSort, MailDomain, MailSystem, NameDisplayPref, Title,
            Suffix, Categories, OfficeStreetAddress, OfficeCity, OfficeState, StreetAddress, City, State, FirstName,
            MiddleInitial, LastName, MailAddress, AltFullName, AltFullNameLanguage, InternetAddress, BusinessAddress;
    }
}
