using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace DorleRa.Elec.Lighting
{
    /// <summary>
    /// The LISP function that AutoCAD registers when it loads the plug-in.
    /// </summary>
    public class COMcheckCommands
    {
        [LispFunction("COMcheckUpdateWeb")]
        public static bool UpdateWeb(ResultBuffer rbArgs)
        {
            return COMcheck.UpdateWeb(rbArgs);
        }
    }
}
