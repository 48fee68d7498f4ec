/// <summary>
/// Common information for all assemblies in the SDK.
/// </summary>
internal static class CommonAssemblyInfo
{
    /// <summary>
    /// These constants are shared by all assemblies in the SDK, so a change here applies to all of
    /// them at once.
    /// </summary>
    internal const string Company = "Brimeto Inc.";
    internal const string Product = "Brimeto Precision SDK";
    internal const string Copyright = "Copyright (c) 2023, Brimeto Inc.";
    internal const string Version = "2023.1.26696.79";
    internal const string FileVersion = "2023.1.26696.79";
}
