/*
 * Converts images between System.Drawing and COM StdPicture form through AxHost's protected static
 * helpers, reached by subclassing AxHost; the private constructor keeps other code from creating
 * it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Valnovex.RAD2D
{
    class Utilities : System.Windows.Forms.AxHost
    {
        private Utilities()
            : base(string.Empty)
        {
        }

        internal static Image ConvertToImage(stdole.StdPicture objStdPicture)
        {
            return AxHost.GetPictureFromIPicture(objStdPicture);
        }
        internal static stdole.StdPicture ConvertToIPicture(Image objImage)
        {
            return (stdole.StdPicture)AxHost.GetIPictureFromPicture(objImage);
        }
    }
}
