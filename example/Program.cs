/*
 * Points the resolver at a folder, then prints where the named assembly loads from.
 */
using System;
using System.Reflection;

namespace c
{
    internal static class Program
    {
        static void Main(string[] args)
        {
            CInterfaceAssemblyResolver.Path = args[0];
            Console.WriteLine(Assembly.Load(args[1]).Location);
        }
    }
}
