using System;
using FenriVo.Toolbox.Products;

public static partial class LicenseManager
{
    /// <summary>
    /// The codec of a product's licence keys, keyed by the product's name.
    /// </summary>
    private static KeyCodec getKeyCode(ePrimaryProduct PrimaryProduct)
    {
        return new KeyCodec(PrimaryProduct.ToString());
    }

    private static bool CheckAllowedProduct(ePrimaryProduct PrimaryProduct)
    {
        eLicenseType licenseType = GetLicenseType(PrimaryProduct);
        return licenseType != eLicenseType.None && licenseType != eLicenseType.Demo;
    }

    private static bool CheckAllowedProductFull(ePrimaryProduct PrimaryProduct)
    {
        eLicenseType licenseType = GetLicenseType(PrimaryProduct);
        return licenseType == eLicenseType.Full || licenseType == eLicenseType.Lifetime;
    }

    /// <summary>
    /// LicenseChanged's handler: the only place that records a product's licence type, which the
    /// getters read; then every nag controller of the product is told.
    /// </summary>
    private static void RaiseRegEmailCheck(eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool UsingForStartUpNag)
    {
        ProductLicenses[PrimaryProduct] = LicenseType;
        RaiseLicenseNagRequested(LicenseType, PrimaryProduct, UsingForStartUpNag);
    }
}

/// <summary>
/// The outcome of a licence or machine check: valid, with the licence type found, or not, with a
/// comment.
/// </summary>
public sealed class LicenseResult
{
    public bool valid;
    public eLicenseType LicenseType;
    public string comment;

    public bool IsValid
    {
        get { return valid; }
    }
}
