// Stands for Aspose.Email.Mapi.MapiContact, its groups of fields and ContactSaveFormat: an Outlook contact, saved
// as .msg by MsgKit or as a vCard 3.0 (RFC 2426) text file.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Email.Mapi
{
    public enum ContactSaveFormat { Msg, VCard }

    public class MapiContactNamePropertySet { public string Nickname, GivenName, Initials, Surname; }

    public class MapiContactProfessionalPropertySet { public string CompanyName, Title, DepartmentName, Assistant; }

    public class MapiContactAddress { public string Address, Street, City, StateOrProvince, PostalCode, Country; }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactAddress HomeAddress { get; } = new MapiContactAddress();
        public MapiContactAddress WorkAddress { get; } = new MapiContactAddress();
        public MapiContactAddress OtherAddress { get; } = new MapiContactAddress();
    }

    public class MapiContactPersonalInfoPropertySet { public string SpouseName, PersonalHomePage; public string[] Children; }

    public class MapiContactTelephonePropertySet
    {
        public string BusinessTelephoneNumber, Business2TelephoneNumber, CarTelephoneNumber, HomeTelephoneNumber, TtyTddPhoneNumber, PagerTelephoneNumber;
    }

    public class MapiContactFax { public string FaxNumber; }

    public class MapiContactEmail { public string DisplayName, EmailAddress; }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactFax BusinessFax { get; } = new MapiContactFax();
        public MapiContactFax HomeFax { get; } = new MapiContactFax();
        public MapiContactEmail Email1 { get; } = new MapiContactEmail();
    }

    public class MapiContactEventPropertySet { public DateTime Birthday, WeddingAnniversary; }

    public class MapiContact : MapiMessageItemBase
    {
        public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; } = new MapiContactProfessionalPropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; } = new MapiContactPersonalInfoPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactEventPropertySet Events { get; } = new MapiContactEventPropertySet();
        public string Body { get; set; }

        private string FullName => string.Join(" ", new[] { NameInfo.GivenName, NameInfo.Surname }.Where(s => !string.IsNullOrEmpty(s)));

        public void Save(string path, ContactSaveFormat format)
        {
            if (format == ContactSaveFormat.Msg)
            {
                SaveMsg(path);
                return;
            }
            var card = new StringBuilder();
            Action<string, string> line = (name, value) => { if (!string.IsNullOrEmpty(value)) MapiCalendar.Line(card, name + ":" + value); };
            line("BEGIN", "VCARD");
            line("VERSION", "3.0");
            MapiCalendar.Line(card, "FN:" + MapiCalendar.Escape(FullName != "" ? FullName : ElectronicAddresses.Email1.DisplayName));
            MapiCalendar.Line(card, "N:" + string.Join(";", new[] { NameInfo.Surname, NameInfo.GivenName, "", "", "" }.Select(MapiCalendar.Escape)));
            line("NICKNAME", MapiCalendar.Escape(NameInfo.Nickname));
            line("X-INITIALS", MapiCalendar.Escape(NameInfo.Initials));
            if (ProfessionalInfo.CompanyName != null || ProfessionalInfo.DepartmentName != null)
                line("ORG", MapiCalendar.Escape(ProfessionalInfo.CompanyName) + ";" + MapiCalendar.Escape(ProfessionalInfo.DepartmentName));
            line("TITLE", MapiCalendar.Escape(ProfessionalInfo.Title));
            Address(line, "HOME", PhysicalAddresses.HomeAddress);
            Address(line, "WORK", PhysicalAddresses.WorkAddress);
            Address(line, "POSTAL", PhysicalAddresses.OtherAddress);
            line("TEL;TYPE=WORK,VOICE", Telephones.BusinessTelephoneNumber);
            line("TEL;TYPE=WORK,VOICE", Telephones.Business2TelephoneNumber);
            line("TEL;TYPE=HOME,VOICE", Telephones.HomeTelephoneNumber);
            line("TEL;TYPE=CAR", Telephones.CarTelephoneNumber);
            line("TEL;TYPE=PAGER", Telephones.PagerTelephoneNumber);
            line("TEL;TYPE=X-TTYTDD", Telephones.TtyTddPhoneNumber);
            line("TEL;TYPE=WORK,FAX", ElectronicAddresses.BusinessFax.FaxNumber);
            line("TEL;TYPE=HOME,FAX", ElectronicAddresses.HomeFax.FaxNumber);
            line("EMAIL;TYPE=INTERNET", ElectronicAddresses.Email1.EmailAddress);
            line("URL", PersonalInfo.PersonalHomePage);
            line("X-ASSISTANT", MapiCalendar.Escape(ProfessionalInfo.Assistant));
            line("X-SPOUSE", MapiCalendar.Escape(PersonalInfo.SpouseName));
            foreach (string child in PersonalInfo.Children ?? new string[0]) line("X-CHILD", MapiCalendar.Escape(child));
            if (Events.Birthday != default(DateTime)) line("BDAY", Events.Birthday.ToString("yyyy-MM-dd"));
            if (Events.WeddingAnniversary != default(DateTime)) line("X-ANNIVERSARY", Events.WeddingAnniversary.ToString("yyyy-MM-dd"));
            line("NOTE", MapiCalendar.Escape(Body));
            foreach (MapiAttachment a in Attachments)
                line("X-ATTACHMENT;ENCODING=b;X-FILENAME=" + MapiCalendar.Escape(Path.GetFileName(a.Name)), Convert.ToBase64String(a.Data));
            line("END", "VCARD");
            File.WriteAllText(path, card.ToString(), new UTF8Encoding(false));
        }

        // ADR: post office box; extended address (the address as one text); street; city; region; postal code; country.
        private static void Address(Action<string, string> line, string type, MapiContactAddress a)
        {
            string[] parts = { "", a.Address, a.Street, a.City, a.StateOrProvince, a.PostalCode, a.Country };
            if (parts.Any(p => !string.IsNullOrEmpty(p)))
                line("ADR;TYPE=" + type, string.Join(";", parts.Select(MapiCalendar.Escape)));
        }

        internal override void WriteMsg(Stream stream)
        {
            using (var c = new MsgKit.Contact(NoSender, FullName)
            {
                NickName = NameInfo.Nickname, GivenName = NameInfo.GivenName, Initials = NameInfo.Initials, SurName = NameInfo.Surname,
                CompanyMain = new MsgKit.ContactCompanyMain { Name = ProfessionalInfo.CompanyName },
                Title = ProfessionalInfo.Title, DepartmentName = ProfessionalInfo.DepartmentName,
                Assistant = new MsgKit.ContactAssistant { Name = ProfessionalInfo.Assistant },
                Home = new MsgKit.ContactHome
                {
                    Address = PhysicalAddresses.HomeAddress.Address, Street = PhysicalAddresses.HomeAddress.Street, City = PhysicalAddresses.HomeAddress.City,
                    State = PhysicalAddresses.HomeAddress.StateOrProvince, PostalCode = PhysicalAddresses.HomeAddress.PostalCode,
                    Country = PhysicalAddresses.HomeAddress.Country, TelephoneNumber = Telephones.HomeTelephoneNumber,
                    FaxNumber = ElectronicAddresses.HomeFax.FaxNumber,
                },
                Work = new MsgKit.ContactWork
                {
                    Address = PhysicalAddresses.WorkAddress.Address, Street = PhysicalAddresses.WorkAddress.Street, City = PhysicalAddresses.WorkAddress.City,
                    PostalCode = PhysicalAddresses.WorkAddress.PostalCode, Country = PhysicalAddresses.WorkAddress.Country,
                },
                // MsgKit keeps the business state, telephone and fax on Business, the rest of the work address on Work.
                Business = new MsgKit.ContactBusiness
                {
                    State = PhysicalAddresses.WorkAddress.StateOrProvince, TelephoneNumber = Telephones.BusinessTelephoneNumber,
                    FaxNumber = ElectronicAddresses.BusinessFax.FaxNumber,
                },
                Other = new MsgKit.ContactOther { Address = PhysicalAddresses.OtherAddress.Address },
                BodyText = Body,
                SpouseName = PersonalInfo.SpouseName, PersonalHomePage = PersonalInfo.PersonalHomePage,
                ChildrensNames = PersonalInfo.Children?.ToList(),
                OfficeTelephoneNumber = Telephones.Business2TelephoneNumber, CarTelePhoneNumber = Telephones.CarTelephoneNumber,
                TTYTDDPhoneNumber = Telephones.TtyTddPhoneNumber, PagerTelephoneNumber = Telephones.PagerTelephoneNumber,
            })
            {
                if (ElectronicAddresses.Email1.EmailAddress != null)
                    c.Email1 = new MsgKit.Address(ElectronicAddresses.Email1.EmailAddress, ElectronicAddresses.Email1.DisplayName ?? "");
                if (Events.Birthday != default(DateTime)) c.BirthDay = Events.Birthday;
                if (Events.WeddingAnniversary != default(DateTime)) c.WeddingAnniversary = Events.WeddingAnniversary;
                WithAttachments(c).Save(stream);
            }
        }
    }
}
