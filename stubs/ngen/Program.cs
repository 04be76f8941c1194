// Stand-in for the framework's native image generator (ngen.exe), which does not exist under Mono.
// It makes no native image: "install <assembly>" checks that the path is a managed assembly and records
// it in images.txt beside itself, "uninstall <assembly>" removes that record. Exits 1 when it cannot.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 2 || (args[0] != "install" && args[0] != "uninstall"))
        {
            Console.Error.WriteLine("Usage: ngen install|uninstall <assembly> [/queue[:priority]]");
            return 1;
        }
        string assembly = Path.GetFullPath(args[1]);
        string store = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images.txt");
        var images = new List<string>(File.Exists(store) ? File.ReadAllLines(store) : new string[0]);
        if (args[0] == "install")
        {
            try
            {
                AssemblyName.GetAssemblyName(assembly);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error: " + assembly + " is not a managed assembly (" + e.GetType().Name + ").");
                return 1;
            }
            if (!images.Contains(assembly))
                images.Add(assembly);
        }
        else if (!images.Remove(assembly))
        {
            Console.Error.WriteLine("Error: " + assembly + " is not installed.");
            return 1;
        }
        File.WriteAllLines(store, images);
        Console.WriteLine(args[0] + "ed " + assembly);
        return 0;
    }
}
