/*
 * Stand-in for the Crystal Reports runtime (CrystalDecisions.Shared): the report parameter types
 * and the export format that this program's reports use. A parameter field is a name with a list
 * of current values; a viewer or a report keeps a collection of them.
 */
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        Excel = 4
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
    }

    public class ParameterField
    {
        public string ParameterFieldName { get; set; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    public class ParameterFields : List<ParameterField>
    {
    }
}
