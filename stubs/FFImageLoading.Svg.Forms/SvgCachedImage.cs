// Stand-in for FFImageLoading.Svg.Forms.SvgCachedImage (FFImageLoading, assembly
// FFImageLoading.Svg.Forms), which no registry here serves: a CachedImage whose sources are SVG
// pictures; loading, Success/Error and the ErrorPlaceholder work as for CachedImage.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
