using System.Reflection;
using FenriVo.Updater;

/// <summary>
/// The running program's name and version, as the version and upgrade check screen reads them.
/// </summary>
internal class UpdateManager
{
    internal ProductVersionInfo cw = new ProductVersionInfo();

    internal UpdateManager()
    {
        AssemblyName assembly = typeof(UpdateManager).Assembly.GetName();
        cw.ProductName = assembly.Name;
        cw.ProductVersion.Major = assembly.Version.Major;
        cw.ProductVersion.Minor = assembly.Version.Minor;
        cw.ProductVersion.Build = assembly.Version.Build;
        cw.ProductVersion.Revision = assembly.Version.Revision;
    }
}

/// <summary>
/// How the version screen opens: b runs the hardware key check at once, a only shows the screen.
/// </summary>
internal enum OpenMode
{
    a,
    b
}
