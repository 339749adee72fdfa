// Stand-in for the MarkupConverter library: RTF to HTML, handed to the RtfPipe package.
namespace MarkupConverter
{
    public class MarkupConverter1
    {
        public string ConvertRtfToHtml(string rtf)
        {
            return RtfPipe.Rtf.ToHtml(rtf);
        }
    }
}
