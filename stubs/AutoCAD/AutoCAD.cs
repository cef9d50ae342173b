// Stand-in for AutoCAD, the host program, which is not rebuilt here. It holds only what the
// plug-in, its start and the host example call: a ResultBuffer of TypedValues, as LISP passes
// arguments, and the LispFunction attribute by which AutoCAD registers a LISP function on load.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>One value with its type code (e.g. 5005 for a string).</summary>
    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    /// <summary>The list of typed values handed to a LISP function.</summary>
    public class ResultBuffer : IEnumerable
    {
        private readonly List<TypedValue> _values;

        public ResultBuffer(params TypedValue[] values)
        {
            _values = new List<TypedValue>(values);
        }

        public IEnumerator GetEnumerator()
        {
            return _values.GetEnumerator();
        }
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Marks a public method that AutoCAD registers as a LISP function under GlobalName.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LispFunctionAttribute : Attribute
    {
        public LispFunctionAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}
