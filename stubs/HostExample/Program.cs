// Stand-in for the host program's part in starting the plug-in: it loads the plug-in assembly, finds the
// [ModuleName] class that implements IDataInput and creates it, then authenticates it, loads its data and
// lists its windows and option panels. The host program itself (graphics, templates, docking) is not rebuilt.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Welvanix.DisplayLink.Interfaces.DataInput;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalbeTra.dll");
        Assembly plugin = Assembly.LoadFrom(path);
        Type type = plugin.GetTypes().FirstOrDefault(t => typeof(IDataInput).IsAssignableFrom(t) && t.GetCustomAttribute<ModuleNameAttribute>() != null);
        if (type == null)
        {
            Console.WriteLine("No input module found in " + path);
            return 1;
        }
        Console.WriteLine("Found input module \"" + type.GetCustomAttribute<ModuleNameAttribute>().Name + "\" (" + type.FullName + ")");

        IDataInput input;
        try
        {
            // The type is initialised first, so that a refusal leaves no half-made instance for the finaliser.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            input = (IDataInput)Activator.CreateInstance(type, nonPublic: true);
        }
        catch (Exception e) when (e.GetBaseException() is System.Security.SecurityException)
        {
            Console.WriteLine("The module refused this program: " + e.GetBaseException().Message);
            return 2;
        }

        input.Authenticate(string.Empty);
        input.LoadDataFromDisk();
        Console.WriteLine("Windows: " + string.Join(", ", input.WindowList));
        Console.WriteLine("Option panels: " + string.Join(", ", input.OptionPanelList));
        Console.WriteLine("Data items: " + input.ItemList.Count);
        input.Dispose();
        return 0;
    }
}
