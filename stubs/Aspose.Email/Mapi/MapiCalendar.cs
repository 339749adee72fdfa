// Stands for Aspose.Email.Mapi.MapiCalendar and AppointmentSaveFormat: an Outlook appointment, saved as .msg by
// MsgKit or as an iCalendar (RFC 5545) text file.
using System;
using System.IO;
using System.Text;

namespace Aspose.Email.Mapi
{
    public enum AppointmentSaveFormat { Ics, Msg }

    public class MapiCalendar : MapiMessageItemBase
    {
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public void Save(string path, AppointmentSaveFormat format)
        {
            if (format == AppointmentSaveFormat.Msg)
            {
                SaveMsg(path);
                return;
            }
            // This iCalendar text carries only subject, location, body, start, end and
            // attachments, whereas Aspose's MapiCalendar also holds organizer, attendees,
            // recurrence and reminder data that its own .ics output can include.
            var ics = new StringBuilder();
            Line(ics, "BEGIN:VCALENDAR");
            Line(ics, "VERSION:2.0");
            Line(ics, "PRODID:-//stubs//Aspose.Email stand-in//EN");
            Line(ics, "BEGIN:VEVENT");
            Line(ics, "UID:" + Guid.NewGuid());
            Line(ics, "DTSTAMP:" + Utc(DateTime.Now));
            if (StartDate != default(DateTime)) Line(ics, "DTSTART:" + Utc(StartDate));
            if (EndDate != default(DateTime)) Line(ics, "DTEND:" + Utc(EndDate));
            Line(ics, "SUMMARY:" + Escape(Subject));
            if (Location != null) Line(ics, "LOCATION:" + Escape(Location));
            if (Body != null) Line(ics, "DESCRIPTION:" + Escape(Body));
            foreach (MapiAttachment a in Attachments)
                Line(ics, "ATTACH;ENCODING=BASE64;VALUE=BINARY;X-FILENAME=\"" + Path.GetFileName(a.Name) + "\":" + Convert.ToBase64String(a.Data));
            Line(ics, "END:VEVENT");
            Line(ics, "END:VCALENDAR");
            File.WriteAllText(path, ics.ToString(), new UTF8Encoding(false));
        }

        private static string Utc(DateTime time) { return time.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'"); }

        internal static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        // Content lines end in CRLF and are folded after 74 characters, each continuation starting with a space.
        internal static void Line(StringBuilder text, string line)
        {
            for (int i = 0; i < line.Length; i += 74)
                text.Append(i == 0 ? "" : " ").Append(line, i, Math.Min(74, line.Length - i)).Append("\r\n");
        }

        internal override void WriteMsg(Stream stream)
        {
            using (var appointment = new MsgKit.Appointment(NoSender, Subject ?? "")
            {
                Location = Location,
                BodyText = Body,
                MeetingStart = StartDate,
                MeetingEnd = EndDate,
            })
                WithAttachments(appointment).Save(stream);
        }
    }
}
