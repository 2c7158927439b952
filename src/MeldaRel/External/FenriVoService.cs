/*
 * Wraps the licensing web API. Each instance owns an HttpClient whose base address comes from
 * settings and which asks for XML replies. Each request method fills a detail object with the API
 * key, posts it as XML to its endpoint and blocks until the reply is read. No method throws to its
 * caller: a non-success status keeps the parsed reply but overwrites its outcome and message with
 * a generic failure, and an exception yields a new failure response built from the exception text.
 * ActivateAFreeProduct and the shorter ActivateV3 overload send a null email and key.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace MeldaRel.External
{
    public class FenriVoService
    {
        /// <summary>
        /// Each instance has its own client; Activation creates a new service for every request.
        /// </summary>
        public HttpClient Client = new HttpClient();

        /// <summary>
        /// These paths start with a slash, so they resolve from the host root and replace any path
        /// segment in the configured base address rather than extending it.
        /// </summary>
        public string ActivateUrl = ("/api/Services/Activate");
        public string TrialUrl = ("/api/Services/RequestTrial");
        public string ActivateV3Url = ("/api/Services/ActivateV3");
        public string TrialV3Url = ("/api/Services/RequestTrialV3");

        public FenriVoService()
        {

            Client.BaseAddress = new Uri(FenriVo.CommonClasses.Properties.Settings.Instance.LicensingServiceUrl);

            // Asks the server for XML; ReadAsAsync then picks its formatter from the content type
            // of the reply.
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

        }


        public ActivateResponse ActivateAFreeProduct(string MacAddress, int Major, string ProductDescr, string VersionDetail)
        {
            // Null email and key are what distinguish a free activation from a keyed one on the
            // same endpoint.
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

                // Reading .Result blocks the calling thread; task failures then arrive wrapped in
                // an AggregateException, which is why the catch appends the inner exception's
                // message.
                HttpResponseMessage response = Client.PostAsXmlAsync(ActivateUrl, MyActivateDetail).Result;
                // The body is parsed before the status is checked, so an error reply must also
                // deserialize as ActivateResponse; if parsing throws, the catch builds the reply
                // instead.
                X = response.Content.ReadAsAsync<ActivateResponse>().Result;
                if (response.IsSuccessStatusCode)
                {
                    return X;
                }
                else
                {
                    // The server's other fields are kept, but the key is forced invalid and the
                    // message replaced.
                    X.IsKeyValid = false;
                    X.ActivateMessage = ("Sorry, but there was a problem with your request.  Please contact support at support@licensing.example with any error messages that you may have received.");
                    return X;
                }
            }
            catch (Exception ex)
            {
                ActivateResponse R = new ActivateResponse();
                R.IsKeyValid = false;
                // Example: a timeout gives the AggregateException's own message followed by " -
                // Inner Exception is " and the real cause.
                R.ActivateMessage = ex.Message + ((ex.InnerException != null) ? (" - Inner Exception is " + ex.InnerException.Message) : (""));
                return R;
            }
        }









        /// <summary>
        /// TrialResponse has no outcome flag set here; on failure only TrialMessage is replaced.
        /// </summary>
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

        public ActivateResponse_V3 ActivateV3(string MachineID, int Major, string ProductDescr, string VersionDetail)
        {
            // Passes null email and key positionally, so the call resolves to the six-argument
            // overload.
            return ActivateV3(null, null, MachineID, Major, ProductDescr, VersionDetail);
        }

        public ActivateResponse_V3 ActivateV3(string Email, string LicenseKey, string MachineID, int Major, string ProductDescr, string VersionDetail)
        {
            ActivateResponse_V3 X = null;

            try
            {
                ActivateDetail_V3 MyActivateDetail = new ActivateDetail_V3();
                MyActivateDetail.APIKey = ("YOUR-API-KEY");
                MyActivateDetail.Email = Email;
                MyActivateDetail.LicenseKey = LicenseKey;
                MyActivateDetail.MachineID = MachineID;
                MyActivateDetail.Major = Major;
                MyActivateDetail.ProductDescr = ProductDescr;
                MyActivateDetail.VersionDetail = VersionDetail;

                HttpResponseMessage response = Client.PostAsXmlAsync(ActivateV3Url, MyActivateDetail).Result;
                X = response.Content.ReadAsAsync<ActivateResponse_V3>().Result;
                if (response.IsSuccessStatusCode)
                {
                    return X;
                }
                else
                {
                    // Refused marks failure; the property name ReponseType is used as the type
                    // declares it.
                    X.ReponseType = ResponseType.Refused;
                    X.Message = ("Sorry, but there was a problem with your request.  Please contact support at support@licensing.example with any error messages that you may have received.");
                    return X;
                }
            }
            catch (Exception ex)
            {
                ActivateResponse_V3 R = new ActivateResponse_V3();
                R.ReponseType = ResponseType.Refused;
                R.Message = ex.Message + ((ex.InnerException != null) ? (" - Inner Exception is " + ex.InnerException.Message) : (""));
                return R;
            }
        }

        public TrialResponse_V3 TrialV3(string Email, string ProductDescr)
        {
            // Posts the same TrialDetail shape as RequestTrial, only to the V3 endpoint with a V3
            // reply type.
            TrialResponse_V3 X = null;

            try
            {
                TrialDetail MyTrialDetail = new TrialDetail();
                MyTrialDetail.APIKey = ("YOUR-API-KEY");
                MyTrialDetail.Email = Email;
                MyTrialDetail.ProductDescr = ProductDescr;

                HttpResponseMessage response = Client.PostAsXmlAsync(TrialV3Url, MyTrialDetail).Result;
                X = response.Content.ReadAsAsync<TrialResponse_V3>().Result;
                if (response.IsSuccessStatusCode)
                {
                    return X;
                }
                else
                {
                    X.Succeeded = false;
                    X.Message = ("Sorry, but there was a problem with your request.  Please contact support at support@licensing.example with any error messages that you may have received.");
                    return X;
                }
            }
            catch (Exception ex)
            {
                TrialResponse_V3 R = new TrialResponse_V3();
                R.Succeeded = false;
                R.Message = ex.Message + ((ex.InnerException != null) ? (" - Inner Exception is " + ex.InnerException.Message) : (""));
                return R;
            }
        }

    }
}
