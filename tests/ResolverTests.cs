/*
 * Checks that, once a stub folder is set, a matching name loads from it despite version, culture,
 * key and casing, while other names or a folder without the file yield null.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace c
{
    public class ResolverTests
    {
        /// <summary>
        /// Stub build output, four directories above the test binaries.
        /// </summary>
        static readonly string m_stubFolder = Path.GetFullPath(
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/Debug/net48"));
        /// <summary>
        /// Casing, version, culture and token here are arbitrary.
        /// </summary>
        const string m_name = "nationalinstruments.LABVIEW250, Version=1.2.3.4, Culture=de, PublicKeyToken=0123456789abcdef";

        [Fact]
        public void LoadsTheLibraryFromPathInAnyVersionCultureAndKey()
        {
            CInterfaceAssemblyResolver.Path = m_stubFolder;
            Assert.StartsWith(m_stubFolder, Assembly.Load(m_name).Location);
        }

        [Fact]
        public void LeavesOtherNamesEmptyNamesAndMissingFilesToTheRuntime()
        {
            CInterfaceAssemblyResolver.Path = m_stubFolder;
            Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("System.Missing")));
            Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("")));
            // A satellite resources name for the same library must not match.
            Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("NationalInstruments.LabVIEW250.resources, Culture=de")));
            // The test binaries folder lacks the stub, so even the matching name yields null.
            CInterfaceAssemblyResolver.Path = AppDomain.CurrentDomain.BaseDirectory;
            Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs(m_name)));
        }
    }
}
