using System;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;

namespace c
{
    internal sealed class CInterfaceAssemblyResolver
    {
        static string m_path = null;
        static AssemblyName m_assemblyName = null;
        public static string Path
        {
            // The value is treated as a directory, and the file name is appended after a
            // backslash, so setting "libdir" yields "libdir\NationalInstruments.LabVIEW250.dll".
            set { m_path = value + @"\NationalInstruments.LabVIEW250.dll"; }
            get { return m_path; }
        }

        static public Assembly Resolver(object sender, System.ResolveEventArgs args)
        {
            Assembly result = null;

            try
            {
                string assemblyName = args.Name;
                if ((assemblyName != null) && (assemblyName.Length > 0))
                {
                    assemblyName = assemblyName.Trim();
                    string lowerName = assemblyName.ToLower(CultureInfo.InvariantCulture);
                    string fileName = "nationalinstruments.labview250";
                    // Match the simple name of the display name, so any version, culture or key
                    // token of this library is redirected to the same file.
                    int match = String.Compare(lowerName.Split(',')[0].Trim(), fileName, true,
                                               CultureInfo.InvariantCulture);
                    // Only this one library is supplied. Any other name returns null, so the
                    // runtime goes on with its usual lookup or failure. If Path was never set,
                    // LoadFrom throws and the catch returns null.
                    if (match == 0)
                        result = Assembly.LoadFrom(m_path);
                }
            }
            catch (Exception e)
            {
                // A failed load returns null instead of throwing out of the resolve event.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Runs once, on first use of the type such as setting Path, so the handler is attached
        /// before a later failed load of the library.
        /// </summary>
        static CInterfaceAssemblyResolver()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            ResolveEventHandler handler = new ResolveEventHandler(Resolver);
            domain.AssemblyResolve+=handler;
        }
    }
}
