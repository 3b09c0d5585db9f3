// Stand-in for the GstarCAD program itself: opens a drawing, loads the plug-in as NETLOAD does and
// runs one of its commands. Usage: GSCAD.exe PLUGIN.dll DRAWING.txt COMMAND
// The drawing file holds one polyline, one "X Y" vertex a line with a decimal point.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Gssoft.Gscad.ApplicationServices;
using Gssoft.Gscad.DatabaseServices;
using Gssoft.Gscad.Runtime;

public static class HOST
{
    public static int Main(string[] args)
    {
        OPEN(args[1]);
        RUN(Assembly.LoadFrom(args[0]), args[2]);
        return 0;
    }

    public static void OPEN(string drawing)
    {
        Database DB = new Database();
        Polyline PL = new Polyline();
        foreach (string LINE in File.ReadAllLines(drawing))
        {
            string[] XY = LINE.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (XY.Length >= 2)
                PL.VERTICES.Add(new Gssoft.Gscad.Geometry.Point2d(
                    double.Parse(XY[0], CultureInfo.InvariantCulture), double.Parse(XY[1], CultureInfo.InvariantCulture)));
        }
        DB.OBJECTS.Add(PL);
        Gssoft.Gscad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = new Document(DB);
    }

    public static void RUN(Assembly plugin, string command)
    {
        foreach (Type T in plugin.GetTypes())
            foreach (MethodInfo M in T.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
            {
                CommandMethodAttribute A = M.GetCustomAttribute<CommandMethodAttribute>();
                if (A != null && string.Equals(A.GlobalName, command, StringComparison.OrdinalIgnoreCase))
                {
                    M.Invoke(M.IsStatic ? null : Activator.CreateInstance(T), null);
                    return;
                }
            }
        throw new ArgumentException("Comando desconhecido: " + command);
    }
}
