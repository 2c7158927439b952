/*
 * Defines three generations of activation request data as plain get/set properties with no
 * behaviour of their own.
 */
using FenriVo.CommonClasses;
using FenriVo.Toolbox.Products;

namespace MeldaRel.External
{
    public class ActivateDetail
    {
        public string APIKey
        {
            get; set;
        }

        public string Email
        {
            get; set;
        }

        public string LicenseKey
        {
            get; set;
        }

        /// <summary>
        /// Holds whatever text the caller assigns; no format is enforced here.
        /// </summary>
        public string MacAddress
        {
            get; set;
        }

        public string ProductDescr
        {
            get; set;
        }

        /// <summary>
        /// Major is a plain int, so an unset value reads as 0 rather than null.
        /// </summary>
        public int Major
        {
            get; set;
        }

        public string VersionDetail
        {
            get; set;
        }
    }

    /// <summary>
    /// Same fields as ActivateDetail, except that MacAddress is replaced by MachineID.
    /// </summary>
    public class ActivateDetail_V2
    {
        public string APIKey
        {
            get; set;
        }

        public string Email
        {
            get; set;
        }

        public string LicenseKey
        {
            get; set;
        }

        public string MachineID
        {
            get; set;
        }

        public string ProductDescr
        {
            get; set;
        }

        public int Major
        {
            get; set;
        }

        public string VersionDetail
        {
            get; set;
        }
    }

    /// <summary>
    /// Extends the ActivateDetail_V2 field set with message, discount, payment link and
    /// paid-licence count; the numeric additions are nullable so they can be left unset.
    /// </summary>
    public class ActivateDetail_V3
    {
        public string APIKey
        {
            get; set;
        }

        public string Email
        {
            get; set;
        }

        public string LicenseKey
        {
            get; set;
        }

        public string MachineID
        {
            get; set;
        }

        public string ProductDescr
        {
            get; set;
        }

        public int Major
        {
            get; set;
        }

        public string VersionDetail
        {
            get; set;
        }

        /// <summary>
        /// Null when never assigned, unlike the int Major, which defaults to 0.
        /// </summary>
        public int? MessageID
        {
            get; set;
        }

        public string Message
        {
            get; set;
        }

        public int? Discount
        {
            get; set;
        }

        public string PayPalURL
        {
            get; set;
        }

        public int? CountOfPaidLicenses
        {
            get; set;
        }
    }











}
