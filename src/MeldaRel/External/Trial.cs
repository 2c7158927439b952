/*
 * Defines trial request and response data and TrialService. TrialService binds to one product's
 * keys at construction and forwards a trial request for an email address to
 * FenriVoService.TrialV3, along with that product's description.
 */
using FenriVo.CommonClasses;
using FenriVo.Toolbox.Products;
using MeldaRel.External;
using MeldaRel.Unsafe;



namespace MeldaRel.External
{
    public class TrialDetail
    {
        public string APIKey
        {
            get; set;
        }

        public string Email
        {
            get; set;
        }

        public string ProductDescr
        {
            get; set;
        }
    }

    public class TrialResponse
    {
        public string TrialMessage
        {
            get; set;
        }
    }

    public class TrialResponse_V2
    {
        public bool Succeeded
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
    /// Has the same members as TrialResponse_V2.
    /// </summary>
    public class TrialResponse_V3
    {
        public bool Succeeded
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
}


class TrialService
{
    readonly ProductKeys _apiParams;

    internal TrialService(eProduct Product)
    {
        _apiParams = new ProductKeys(Product);
    }
    /// <summary>
    /// Adds nothing to SendTrialRequest; both return the same TrialResponse_V3.
    /// </summary>
    internal TrialResponse_V3 RequestTrial(string email)
    {


        return SendTrialRequest(email);
    }
   
    internal TrialResponse_V3 SendTrialRequest(string email)
    {
        // A new service object is created for every request; none is kept on the instance.
        FenriVoService licensing = new FenriVoService();
        return licensing.TrialV3(email, _apiParams.ProductDescription);

    }
}
