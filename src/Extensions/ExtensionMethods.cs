using System;
using MeldaRel.Unsafe;

namespace Extensions
{
    /// <summary>
    /// A product's names and folder, read from its eProduct name: a trial member (its name ends in
    /// "Trial") shares its product's header and folder.
    /// </summary>
    public static class ExtensionMethods
    {
        private const string TrialSuffix = "Trial";

        public static string FriendlyDesc(this eProduct Product)
        {
            string desc = BaseName(Product).Replace("_", " ");
            return Product == Product.Trial() ? desc + " " + TrialSuffix : desc;
        }

        public static string PrimaryProduct(this eProduct Product)
        {
            return "FenriVo " + BaseName(Product).Replace("_", " ");
        }

        public static string ProgramDataFolder(this eProduct Product)
        {
            return BaseName(Product);
        }

        public static eProduct Trial(this eProduct Product)
        {
            return (eProduct)Enum.Parse(typeof(eProduct), BaseName(Product) + TrialSuffix);
        }

        public static string TrialString(this eProduct Product)
        {
            return Product.Trial().FriendlyDesc();
        }

        private static string BaseName(eProduct Product)
        {
            string name = Product.ToString();
            return name.EndsWith(TrialSuffix) ? name.Substring(0, name.Length - TrialSuffix.Length) : name;
        }
    }
}
