using IronXL;
using IronXL.Exceptions;
using IronSoftware.Drawing.Common;
using IronSoftware.Drawing;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using IronXL.Images;

namespace IronXL
{
	static partial class Util
{
		
    }
}
