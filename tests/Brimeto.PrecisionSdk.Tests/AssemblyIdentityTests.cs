using System.Reflection;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class AssemblyIdentityTests
    {
        [Fact]
        public void BuiltAssemblyCarriesTheCommonAssemblyInfo()
        {
            // typeof(Vector3D).Assembly is only an anchor: any type compiled into the same library
            // would return the same assembly.
            Assembly assembly = typeof(Vector3D).Assembly;

            Assert.Equal("2023.1.26696.79", assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
            // Compares the four-part ToString form of the assembly version against the file
            // version string.
            Assert.Equal("2023.1.26696.79", assembly.GetName().Version.ToString());
            Assert.Equal("Brimeto Inc.", assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company);
            Assert.Equal("Brimeto Precision SDK", assembly.GetCustomAttribute<AssemblyProductAttribute>().Product);
            Assert.Equal("Copyright (c) 2023, Brimeto Inc.", assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
        }
    }
}
