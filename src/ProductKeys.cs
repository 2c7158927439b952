using Extensions;
using MeldaRel.Unsafe;

/// <summary>
/// What the licensing service is told of a product: its description, and the major version and
/// full version of this program.
/// </summary>
internal sealed class ProductKeys
{
    internal readonly string ProductDescription;
    internal readonly int MajorVersion;
    internal readonly string VersionDetail;

    internal ProductKeys(eProduct Product)
    {
        UpdateManager running = new UpdateManager();
        ProductDescription = Product.FriendlyDesc();
        MajorVersion = running.cw.ProductVersion.Major;
        VersionDetail = running.cw.VersionAsString();
    }
}
