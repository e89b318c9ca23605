// Stand-in for ImageCircle's CircleImage: an Image (the circular crop is drawing, left out).
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
    public class CircleImage : Image
    {
    }
}
