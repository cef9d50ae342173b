// Does AutoCAD's part for the plug-in, and no more: loads the plug-in assembly, finds the method
// whose LispFunction global name is the first argument, passes the other arguments to it as
// string values in a ResultBuffer, and prints T or nil as the LISP prompt would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

static class Program
{
    private const int RTSTR = 5005;

    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: Host.exe <LISP function> [string arguments]");
            return 2;
        }
        Assembly plugIn = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DorleRa.dll"));
        MethodInfo function = plugIn.GetExportedTypes()
            .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .FirstOrDefault(method => method.GetCustomAttributes<LispFunctionAttribute>()
                .Any(attribute => string.Equals(attribute.GlobalName, args[0], StringComparison.OrdinalIgnoreCase)));
        if (function == null)
        {
            Console.Error.WriteLine("; error: no function definition: " + args[0]);
            return 1;
        }
        var rbArgs = new ResultBuffer(args.Skip(1).Select(value => new TypedValue(RTSTR, value)).ToArray());
        object result = function.Invoke(null, new object[] { rbArgs });
        Console.WriteLine(true.Equals(result) ? "T" : "nil");
        return 0;
    }
}
