/*
 * Nothing here runs: every member is a const string that other code reads by name, so changing a
 * value changes every place that writes or matches it. The item names further down do not match
 * the CSV headings word for word; for example, the heading Business Phone sits beside the item
 * OfficePhoneNumber.
 */
namespace WelraVia
{
    /// <summary>
    /// Constants of the contact export: format codes compared with exportFormat, CSV pieces,
    /// file-name parts and the names of the Notes contact items.
    /// </summary>
    internal static class ConstStrings
    {
        /// <summary>
        /// These four codes are compared as exact, case-sensitive strings, so a code spelled "csv"
        /// in lower case would not equal csv.
        /// </summary>
        public const string csv = "CSV";
        public const string dbo = "MSG(Outlook)";
        public const string thunderbird = "MSG4";
        public const string outlookpst = "VCF";
        /// <summary>
        /// Starts with a backslash so it can be appended straight to a folder path that has no
        /// trailing separator; for example, C:\Out plus this gives C:\Out\Contacts.csv.
        /// </summary>
        public const string dbotupper = "\\Contacts.csv";
        /// <summary>
        /// Holds fifty-three quoted headings joined by commas, with no trailing newline. A data
        /// line written under this header needs its fields in this same order and count, or values
        /// land in the wrong columns.
        /// </summary>
        public const string csvheader = "\"Nickname\",\"Company\",\"Job Title\",\"Department\",\"Home Address\",\"Notes\",\"Categories\",\"Callback\",\"Assistant's Name\",\"Children\",\"Business Phone\",\"Business Fax\",\"Car Phone\",\"Business Phone 2\",\"Home Phone\",\"Home Fax\",\"Web Page\",\"Business Postal Code\",\"Business Country/Region\",\"Home Postal Code\",\"Home Country/Region\",\"Birthday\",\"E-mail Display Name\",\"E-mail Address\",\"First Name\",\"Gender\",\"TTY/TDD Phone\",\"Hobby\",\"Profession\",\"Pager\",\"Anniversary\",\"Keywords\",\"Language\",\"Office Location\",\"Manager's Name\",\"Initials\",\"Last Name\",\"Mail Address\",\"Business Street\",\"Business City\",\"Business State\",\"Home Street\",\"Home City\",\"Home State\",\"Customer First Name\",\"Customer Initials\",\"Customer Last Name\",\"Customer Address\",\"Other Phone\",\"Other Fax\",\"Other Address\",\"Full Business Address\",\"Full Home Address\"";
        /// <summary>
        /// A single double-quote character, the same quote that wraps every heading in csvheader.
        /// </summary>
        public const string quotations = "\"";
        public const string comma = ",";
        /// <summary>
        /// A single backslash, the Windows path separator, which is also the first character of
        /// dbotupper.
        /// </summary>
        public const string bs = "\\";
        public const string uscore = "_";
        // The thunderbird branch saves Msg content and the outlookpst branch VCard content, so
        // each extension follows the content it gets.
        public const string vcfext = ".msg";
        public const string iext = ".vcf";
        /// <summary>
        /// $FILE is the Notes item name under which a document stores its file attachments.
        /// </summary>
        public const string RichText = "$FILE";
        public const string attseparator = "*";
        /// <summary>
        /// Ends in a space so a number or name can follow directly; for example, count plus 12
        /// gives "Exporting 12".
        /// </summary>
        public const string count = "Exporting ";
        // A copy that is not activated has no edition value: SoftwareAs comes from the unset
        // NextMenu setting and stays null, so the 30-contact cap applies to it.
        public const string trial = null;

        // Notes contact item names.
        public const string body = "Body";
        public const string Notescomment = "Comment";
        public const string NickName = "NickName";
        public const string CompanyName = "CompanyName";
        public const string JobTitle = "JobTitle";
        public const string Department = "Department";
        public const string HomeAddress = "HomeAddress";
        public const string Categories = "Categories";
        public const string CallbackPhone = "CallbackPhone";
        public const string AssistantsName = "Assistant";
        public const string Children = "Children";
        public const string OfficePhone = "OfficePhoneNumber";
        public const string OfficeFAX = "OfficeFAXPhoneNumber";
        public const string CarPhone = "CarPhone";
        public const string Business2 = "Business2";
        public const string HomePhone = "PhoneNumber";
        public const string HomeFAX = "HomeFAXPhoneNumber";
        public const string WebPrimary = "WebSite";
        public const string OfficeZip = "OfficeZIP";
        public const string OfficeCountry = "OfficeCountry";
        public const string HomeZip = "Zip";
        public const string HomeCountry = "Country";
        public const string Birthdate = "Birthday";
        public const string FullName = "FullName";
        public const string Email1 = "InternetAddress";
        public const string FirstName = "FirstName";
        public const string Gender = "Gender";
        public const string OfficeHom = "OfficeHom";
        public const string Hobbies = "Hobbies";
        public const string Profession = "Profession";
        public const string Pager = "Pager";
        public const string WeddingAnniversary = "Anniversary";
        public const string Keywords = "Keywords";
        public const string Language = "Language";
        public const string OfficeLocation = "Location";
        public const string Manager = "Manager";
        public const string MiddleInitial = "MiddleInitial";
        public const string LastName = "LastName";
        public const string MailAddress = "MailAddress";
        public const string OfficeAddress = "OfficeStreetAddress";
        public const string OfficeCity = "OfficeCity";
        public const string OfficeState = "OfficeState";
        public const string HomeStreet = "StreetAddress";
        public const string HomeCity = "City";
        public const string HomeState = "State";
        public const string CustomerFirstName = "CustomerFirstName";
        public const string CustomerMiddleInitial = "CustomerMiddleInitial";
        public const string CustomerLastName = "CustomerLastName";
        public const string CustomerAddress = "CustomerAddress";
        public const string OtherPhone = "OtherPhone";
        public const string OtherFAX = "OtherFAX";
        public const string OtherAddress = "OtherAddress";
        public const string FullBusinessAddress = "FullBusinessAddress";
        public const string FullHomeAddress = "FullHomeAddress";
    }
}
