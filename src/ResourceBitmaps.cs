/*
 * Exposes four resource images as shared static bitmaps, each read once when the class is first
 * initialized and reused by every caller.
 */
using System.Drawing;

public static class ResourceBitmaps
{
	public static Bitmap PrimaryBitmap = MeldaRel.External.Properties.Resources.ImageG;

	public static Bitmap SecondaryBitmap = MeldaRel.External.Properties.Resources.ImageF;

	public static Bitmap TertiaryBitmap = MeldaRel.External.Properties.Resources.ImageP;

	public static Bitmap QuaternaryBitmap = MeldaRel.External.Properties.Resources.ImageO;
}
