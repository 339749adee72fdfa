// Stands for Aspose.Email.Mapi.MapiTask and TaskSaveFormat: an Outlook task, saved as .msg by MsgKit.
using System;
using System.IO;

namespace Aspose.Email.Mapi
{
    public enum TaskSaveFormat { Msg }

    public class MapiTask : MapiMessageItemBase
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }

        public void Save(string path, TaskSaveFormat format) { SaveMsg(path); }

        internal override void WriteMsg(Stream stream)
        {
            using (var task = new MsgKit.Task(NoSender, Subject ?? ""))
            {
                task.BodyText = Body;
                if (StartDate != default(DateTime)) task.StartDate = StartDate;
                if (DueDate != default(DateTime)) task.DueDate = DueDate;
                WithAttachments(task).Save(stream);
            }
        }
    }
}
