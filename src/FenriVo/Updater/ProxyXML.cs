/*
 * Wraps one proxy-details object, which is created with the instance.
 */
using FenriVo.CommonClasses;

namespace FenriVo.Updater
{
    public class ProxyXML
    {
        public WebProxyDetailsForXML ProxyDetails = new WebProxyDetailsForXML();
    }
}
