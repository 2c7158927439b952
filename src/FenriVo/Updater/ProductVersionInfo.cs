/*
 * Holds the version and release notes for one product, formats versions as dotted four-part
 * strings, and builds a note list with the intro first.
 */
using System;
using System.Collections.Generic;

namespace FenriVo.Updater
{
    public class ProductVersionInfo
    {
        //Basic productinfo for all products
        public CLFileVersionInfo ProductVersion = new CLFileVersionInfo();
        public List<String> ReleaseNotes = new List<string>();
        public bool NewVersionExists;

        public string VersionHistoryLink;

        public String ProductName;
        public String ReleaseNotes_Intro;

        public string VersionAsString(CLFileVersionInfo versioninfo)
        {
            return versioninfo.Major + "." + versioninfo.Minor + "." + versioninfo.Build + "." + versioninfo.Revision;
        }
        public string VersionAsString()
        {
            return ProductVersion.Major + "." + ProductVersion.Minor + "." + ProductVersion.Build + "." + ProductVersion.Revision;
        }

        public List<string> ReleaseNotes_IntroAndReleaseNotes()
        {
            // The intro is added even when it is null, so the list always has one more entry than
            // ReleaseNotes.
            List<string> retVal = new List<string>() { ReleaseNotes_Intro };
            retVal.AddRange(this.ReleaseNotes);
            return retVal;
        }
    }
}
