/*
 * Defines three generations of activation response data and a helper that turns an
 * ActivateResponse_V3 Message into a list of ActivationIssue values. The helper keeps the response
 * it was built with and scans its Message text for pairs of "Code N" markers, adding one issue for
 * each pair found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenriVo.CommonClasses;
using FenriVo.Toolbox.Products;

namespace MeldaRel.External
{
    public class ActivateResponse
    {
        public bool IsKeyValid
        {
            get; set;
        }

        public string ActivateMessage
        {
            get; set;
        }
    }

    public class ActivateResponse_V2
    {
        public ResponseType ReponseType
        {
            get; set;
        }

        public string Message
        {
            get; set;
        }

        public string Detail
        {
            get; set;
        }
    }

    /// <summary>
    /// Has the same first three members as ActivateResponse_V2 plus nullable extras;
    /// ProductActivator treats any ReponseType other than ResponseType.OK as a failed activation.
    /// </summary>
    public class ActivateResponse_V3
    {
        public ResponseType ReponseType
        {
            get; set;
        }

        public string Message
        {
            get; set;
        }

        public string Detail
        {
            get; set;
        }

        public int? MessageID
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

        public int? ClientID
        {
            get; set;
        }
    }

    public class ActivateResponse_V3_Helper
    {
        private ActivateResponse_V3 activateResponse;

        /// <summary>
        /// The response is stored by reference and read each time ReponseList runs.
        /// </summary>
        public ActivateResponse_V3_Helper(ActivateResponse_V3 ActivateResponse)
        {
            this.activateResponse = ActivateResponse;
        }
        /// <returns>List of Response(s)</returns>
        public List<ActivationIssue> ReponseList()
        {
            // Each pair is tested independently, so one message can yield several issues in the
            // order of these checks, or an empty list if none match. Message must be non-null
            // because Contains is called on it directly. Matching is plain substring search: "Code
            // 80; Code 20; Code 30" yields Respond_80_20 and Respond_80_30, and "Code 200" also
            // satisfies the "Code 20" test.
            List<ActivationIssue> rstList = new List<ActivationIssue>();
            if (activateResponse.Message.Contains("Code 80") && activateResponse.Message.Contains("Code 20"))
                rstList.Add(ActivationIssue.Respond_80_20);
            if (activateResponse.Message.Contains("Code 80") && activateResponse.Message.Contains("Code 25"))
                rstList.Add(ActivationIssue.Respond_80_25);
            if (activateResponse.Message.Contains("Code 80") && activateResponse.Message.Contains("Code 30"))
                rstList.Add(ActivationIssue.Respond_80_30);
            if (activateResponse.Message.Contains("Code 80") && activateResponse.Message.Contains("Code 40"))
                rstList.Add(ActivationIssue.Respond_80_40);
            // Negative codes get their own checks: "Code -80" does not contain "Code 80", so a
            // message with "Code -80" and "Code -20" adds Respond_N80_N20 alone.
            if (activateResponse.Message.Contains("Code -80") && activateResponse.Message.Contains("Code -10"))
                rstList.Add(ActivationIssue.Respond_N80_N10);
            if (activateResponse.Message.Contains("Code -80") && activateResponse.Message.Contains("Code -20"))
                rstList.Add(ActivationIssue.Respond_N80_N20);
            if (activateResponse.Message.Contains("Code -80") && activateResponse.Message.Contains("Code -30"))
                rstList.Add(ActivationIssue.Respond_N80_N30);
            if (activateResponse.Message.Contains("Code -80") && activateResponse.Message.Contains("Code -40"))
                rstList.Add(ActivationIssue.Respond_N80_N40);
            if (activateResponse.Message.Contains("Code -80") && activateResponse.Message.Contains("Code -65"))
                rstList.Add(ActivationIssue.Respond_N80_N65);
            return rstList;
        }



     

    }



}
