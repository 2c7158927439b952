/// <summary>
/// Returns true for any file name and flags, and ShowMessage defaults to true.
/// </summary>
internal static class Validator {
    internal static bool IsFileValid(
      string pFileName,
      bool strict,
      bool ShowMessage = true)
    {
      return true;
    }
}
