using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace MeldaRel.External
{
    public class FenriVoService
    {
        public HttpClient Client = new HttpClient();

        public string ActivateUrl = ("/api/Services/Activate");
        public string TrialUrl = ("/api/Services/RequestTrial");

        public FenriVoService()
        {

            Client.BaseAddress = new Uri("https://services.licensing.example");

            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

        }


        public ActivateResponse ActivateAFreeProduct(string MacAddress, int Major, string ProductDescr, string VersionDetail)
        {
            return Activate(null, null, MacAddress, Major, ProductDescr, VersionDetail);
        }




        public ActivateResponse Activate(string Email, string LicenseKey, string MacAddress, int Major, string ProductDescr, string VersionDetail)
        {
            ActivateResponse X = null;

            try
            {
                ActivateDetail MyActivateDetail = new ActivateDetail();
                MyActivateDetail.APIKey = ("YOUR-API-KEY");
                MyActivateDetail.Email = Email;
                MyActivateDetail.LicenseKey = LicenseKey;
                MyActivateDetail.MacAddress = MacAddress;
                MyActivateDetail.Major = Major;
                MyActivateDetail.ProductDescr = ProductDescr;
                MyActivateDetail.VersionDetail = VersionDetail;

                HttpResponseMessage response = Client.PostAsXmlAsync(ActivateUrl, MyActivateDetail).Result;
                X = response.Content.ReadAsAsync<ActivateResponse>().Result;
                if (response.IsSuccessStatusCode)
                {
                    return X;
                }
                else
                {
                    X.IsKeyValid = false;
                    X.ActivateMessage = ("Sorry, but there was a problem with your request.  Please contact support at support@licensing.example with any error messages that you may have received.");
                    return X;
                }
            }
            catch (Exception ex)
            {
                ActivateResponse R = new ActivateResponse();
                R.IsKeyValid = false;
                R.ActivateMessage = ex.Message + ((ex.InnerException != null) ? (" - Inner Exception is " + ex.InnerException.Message) : (""));
                return R;
            }
        }









        public TrialResponse RequestTrial(string Email, string ProductDescr)
        {
            TrialResponse X = null;

            try
            {
                TrialDetail MyTrialDetail = new TrialDetail();
                MyTrialDetail.APIKey = ("YOUR-API-KEY");
                MyTrialDetail.Email = Email;
                MyTrialDetail.ProductDescr = ProductDescr;

                HttpResponseMessage response = Client.PostAsXmlAsync(TrialUrl, MyTrialDetail).Result;
                X = response.Content.ReadAsAsync<TrialResponse>().Result;
                if (response.IsSuccessStatusCode)
                {
                    return X;
                }
                else
                {
                    X.TrialMessage = ("Sorry, but there was a problem with your request.  Please contact support at support@licensing.example with any error messages that you may have received.");
                    return X;
                }
            }
            catch (Exception ex)
            {
                TrialResponse R = new TrialResponse();
                R.TrialMessage = ex.Message + ((ex.InnerException != null) ? (" - Inner Exception is " + ex.InnerException.Message) : (""));
                return R;
            }
        }


    }
}
