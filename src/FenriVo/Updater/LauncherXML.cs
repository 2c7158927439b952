/*
 * Maps a product name to the executable to launch and the address to fetch updates from. Both
 * methods switch on the same ProductName field, so it must be set before either is called.
 */
using FenriVo.CommonClasses;
using System;

namespace FenriVo.Updater
{
    public class LauncherXML
    {
        public String ProductName;



        public string FileNameToRun()
        {
            switch (ProductName)
            {
                case "FTF":
                    return "FileToFolder.exe";
                case "QuickMove":
                    return "QuickMove.exe";
                case "ShareWatcher":
                    return "ShareWatcher.exe";
                // Matching is exact and case-sensitive. Any other name, including null, falls
                // through to here and returns null.
                default:
                    return null;
            }

        }

        public string UpdateURL()
        {
            switch (ProductName)
            {
                case "FTF":
                    return "https://updates.example/downloads/FileToFolder";
                case "QuickMove":
                    return "https://updates.example/downloads/QuickMove";
                case "ShareWatcher":
                    return "https://updates.example/downloads/ShareWatcher";
                default:
                    return null;
            }

        }

    }
}
