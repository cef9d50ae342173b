using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;

namespace DorleRa.Utilities.Lisp
{
    /// <summary>
    /// Reads the arguments of a LISP call one at a time, in the order they were passed.
    /// </summary>
    public class ResultBufferIterator
    {
        private readonly IEnumerator _values;

        public ResultBufferIterator(ResultBuffer rbArgs)
        {
            // AutoCAD passes null when the LISP call has no arguments.
            _values = rbArgs == null ? null : rbArgs.GetEnumerator();
        }

        /// <summary>
        /// Gives the next value and true when it is a string (AdsCode.RTSTR); false when there is
        /// none left or it is another type.
        /// </summary>
        public bool GetNext(out string value)
        {
            value = null;
            if (_values == null || !_values.MoveNext())
                return false;
            TypedValue typedValue = (TypedValue)_values.Current;
            if (typedValue.TypeCode != (short)AdsCode.RTSTR)
                return false;
            value = (string)typedValue.Value;
            return true;
        }
    }
}
