using System.Reflection;

// The assembly's identity, taken from the constants that all assemblies of the SDK share.
[assembly: AssemblyCompany(CommonAssemblyInfo.Company)]
[assembly: AssemblyProduct(CommonAssemblyInfo.Product)]
[assembly: AssemblyCopyright(CommonAssemblyInfo.Copyright)]
[assembly: AssemblyVersion(CommonAssemblyInfo.Version)]
[assembly: AssemblyFileVersion(CommonAssemblyInfo.FileVersion)]
