/*
 * Holds a four-part file version that can be compared with another, plus proxy settings kept as
 * text and turned into a Uri. WebProxyDetailsForXML copies its Enabled flag and passes Type, Host
 * and Port to WebProxyDetails.CombinePartsIntoUri.
 */
using System;

namespace FenriVo.Updater
{
    public class CLFileVersionInfo
    {
        public string FileName;
        public int Major;
        public int Minor;
        public int Build;
        public int Revision;
        public CLFileVersionInfo()
        {


        }
        public bool NewerVersionInHere(CLFileVersionInfo VersionToCheck)
        {
            if (this.Major < VersionToCheck.Major)
                return true;

            if (this.Major == VersionToCheck.Major && this.Minor < VersionToCheck.Minor)
                return true;

            if (this.Major == VersionToCheck.Major && this.Minor == VersionToCheck.Minor && this.Build < VersionToCheck.Build)
                return true;

            if (this.Major == VersionToCheck.Major && this.Minor == VersionToCheck.Minor && this.Build == VersionToCheck.Build && this.Revision < VersionToCheck.Revision)
                return true;

            return false;

        }
    }

    public class WebProxyDetailsForXML
    {
        public string Type = "";
        public string Host = "";
        public string Port = "";
        public bool Enabled = false;

        public WebProxyDetailsForXML()
        {


        }
        public WebProxyDetails webProxyDetails()
        {
            WebProxyDetails wp = new WebProxyDetails();
            wp.Enabled = Enabled;
            wp.uri = wp.CombinePartsIntoUri(Type, Host, Port);
            return wp;
        }
    }
    public class WebProxyDetails
    {
        public bool Enabled=false;
        public Uri uri;
        public Uri CombinePartsIntoUri(string Scheme,string Host,string Port)
        {
            try
            {
                return new Uri(Scheme+"://"+Host+":"+Convert.ToInt32(Port)  );
            }
            catch
            {
                return null;
            }
        }

     

       

    }


}
