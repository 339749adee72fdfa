namespace WelraVia
{
    /// <summary>Status texts shown while a database file loads.</summary>
    public static class EntryPrg
    {
        public const string SelectMail = "Reading folders...";
        public const string CompletesSearching = "Search complete";
        public const string LoadingComplete = "Loading complete";
    }

    /// <summary>
    /// Outlook bar checkers and captions, the view-name markers that pick a loader, the row type
    /// and attachment marks, and the Notes item names the calendar and task loaders read.
    /// </summary>
    public static class 新建任务
    {
        public const string flag_bar1 = "($KNACALL)", flag_bar2 = "foldertype=mail", flag_bar3 = "($Divisions)",
            flag_bar4 = "($Departments)", flag_bar5 = "formtype=applib", flag_bar6 = "formtype=($services)";
        public const string left_path1 = "All Folders", left_path2 = "Mail", left_path3 = "Divisions",
            left_path4 = "Departments", left_path5 = "Applications", left_path6 = "Services", left_path7 = "All Folders";
        public const string status_scanning = "Scanning...";
        public const string flag_Mail = "Contacts", flag_Calendar = "Calendar", flag_Calendar1 = "Meetings",
            flag_Task = "ToDo", flag_Note = "Journal";
        public const string flag_Calendar2 = "IPM.Appointment", flag_Task2 = "IPM.Task", flag_att = "R", flag_att1 = "N";
        public const string Calendar_from = "Chair", Calendar_lacations = "Location", Calendar_subject = "Subject",
            Calendar_date1 = "StartDateTime", Calendar_date2 = "EndDateTime", Calendar_timezone1 = "StartTimeZone",
            Calendar_timezone2 = "EndTimeZone", Calendar_body = "Body", Calendar_attachmentname = "$FILE";
        public const string CalendarT_form = "From", CalendarT_subject = "Subject", CalendarT_date2 = "EndDate";
    }
}
