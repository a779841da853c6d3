using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DormeMex;

// Does the host's part: creates GarnovanLibrary, calls the method named on the command line with
// the remaining arguments converted to its parameter types, and prints the result.
class Program
{
    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: mono Example.exe <method> [arguments...]");
            return 2;
        }
        GarnovanLibrary library = new GarnovanLibrary();
        MethodInfo method = typeof(GarnovanLibrary).GetMethods()
            .FirstOrDefault(m => m.Name == args[0] && m.GetParameters().Length == args.Length - 1);
        if (method == null)
        {
            Console.Error.WriteLine("no method " + args[0] + " with " + (args.Length - 1) + " arguments");
            return 2;
        }
        object[] values = method.GetParameters()
            .Select((p, i) => Convert.ChangeType(args[i + 1], p.ParameterType, CultureInfo.InvariantCulture))
            .ToArray();
        object result = method.Invoke(library, values);
        Console.WriteLine(result is string || result is bool ? result : library.getJSONFromSOAP(result));
        return 0;
    }
}
