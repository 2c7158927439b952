using System.Collections.Generic;
using System.Linq;
using Extensions;
using MeldaRel.Unsafe;

namespace FenriVo.Toolbox.Products
{
    public enum ePrimaryProduct
    {
        CNM_8x5_Trial,
        CNM_8x7_Trial,
        CNM_24x7_Trial,
        CNM_Enterprise_Trial,
        CNM_Basic,
        CNM_Basic_8x5_Combo,
        CNM_Basic_8x7_Combo,
        CNM_Basic_24x7_Combo,
        CNM_WorkplaceMessaging,
        QuickMove,
        SharefilesOnline
    }

    public enum eLicenseType
    {
        None,
        Demo,
        Full,
        Free,
        TrialUnlimited,
        Evaluation,
        Lifetime,
        TrialDay,
        TrialWeek,
        TrialMonth,
        TrialOneTime,
        Trial
    }

    public enum eMasterProduct
    {
        QuickMove,
        SharefilesOnline
    }

    /// <summary>
    /// Maps the program's products to the eProduct whose licence file and dialog they use. The
    /// licence types named Trial... use that product's Trial member.
    /// </summary>
    public static class ProductMapper
    {
        /// <summary>
        /// Only these two products have entries, so any other ePrimaryProduct throws
        /// KeyNotFoundException below.
        /// </summary>
        private static readonly Dictionary<ePrimaryProduct, eProduct> Products = new Dictionary<ePrimaryProduct, eProduct>
        {
            { ePrimaryProduct.QuickMove, eProduct.Pro },
            { ePrimaryProduct.SharefilesOnline, eProduct.Jukebox }
        };

        public static int GetFreeKeyForProduct(ePrimaryProduct PrimaryProduct, eLicenseType LicenseType)
        {
            eProduct product = Products[PrimaryProduct];
            // Only the licence type's name is tested, so TrialDay and TrialOneTime count as trials
            // while Demo and Evaluation do not.
            return (int)(LicenseType.ToString().StartsWith("Trial") ? product.Trial() : product);
        }

        public static eProduct IntToEnum(int ProductCode)
        {
            // The cast accepts any int, including one that names no member.
            return (eProduct)ProductCode;
        }

        public static ePrimaryProduct GetProductCodeFromProduct(eProduct Product)
        {
            // Throws InvalidOperationException when neither a product nor its Trial value matches.
            return Products.First(p => p.Value == Product || p.Value.Trial() == Product).Key;
        }

        /// <summary>
        /// Without a master product, the program's own product.
        /// </summary>
        public static ePrimaryProduct GetPrimaryProduct(eMasterProduct? MasterProduct)
        {
            // Null and QuickMove both give QuickMove.
            return MasterProduct == eMasterProduct.SharefilesOnline ? ePrimaryProduct.SharefilesOnline : ePrimaryProduct.QuickMove;
        }
    }
}
