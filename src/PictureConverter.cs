using System;
using System.Windows.Forms;

using stdole;
using System.Drawing;

namespace IxteTix
{
public class PictureConverter : AxHost
    {
        private PictureConverter() : base(String.Empty)
        {
        }

        public static stdole.IPictureDisp ImageToPictureDisp(Image image) => (stdole.IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
        public static stdole.IPictureDisp IconToPictureDisp(Icon icon) => ImageToPictureDisp(icon.ToBitmap());
        public static Image PictureDispToImage(stdole.IPictureDisp picture) => AxHost.GetPictureFromIPicture(picture);
    }
}
