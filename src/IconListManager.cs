using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>Keeps one icon per file extension in a small and a large image list.</summary>
    public class IconListManager
    {
        private readonly ImageList smallImageList;
        private readonly ImageList largeImageList;
        private readonly Dictionary<string, int> extensionList = new Dictionary<string, int>();

        public IconListManager(ImageList smallImageList, ImageList largeImageList)
        {
            this.smallImageList = smallImageList;
            this.largeImageList = largeImageList;
        }

        /// <summary>Returns the image index of the file's icon, adding the icon on first use of its extension.</summary>
        public int AddFileIcon(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLowerInvariant();
            if (!extensionList.ContainsKey(extension))
            {
                Icon icon = Icon.ExtractAssociatedIcon(filePath);
                extensionList[extension] = smallImageList.Images.Count;
                smallImageList.Images.Add(icon);
                largeImageList.Images.Add(icon);
            }
            return extensionList[extension];
        }
    }
}
