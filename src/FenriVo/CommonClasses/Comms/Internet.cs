using System;
using System.Net.Http;
using FenriVo.CommonClasses.Properties;

namespace FenriVo.CommonClasses.Comms
{
    public class Internet
    {
        /// <summary>
        /// True when the licensing service's address answers, whatever its status code; false when
        /// it cannot be reached within BufferLimits.TimeoutMilliseconds.
        /// </summary>
        public bool CheckForInternetConnection()
        {
            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromMilliseconds(BufferLimits.TimeoutMilliseconds);
                try
                {
                    client.GetAsync(Settings.Instance.LicensingServiceUrl).Result.Dispose();
                    return true;
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }
    }
}
