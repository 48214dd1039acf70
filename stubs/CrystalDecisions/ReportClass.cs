/*
 * Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine.ReportClass):
 * a report that keeps the parameter fields handed to it by its viewer and, on export, writes its
 * name and every parameter with its current values out as plain text instead of rendering.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportClass
    {
        /// <summary>The parameters the report runs with; a viewer shares its own set here.</summary>
        public ParameterFields ParameterFields { get; internal set; } = new ParameterFields();

        /// <summary>Writes the report as text; every format gives the same text.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, ToText());
        }

        /// <summary>
        /// One line with the report name, then one line per parameter: name = values, with
        /// several values joined by "; " and a null value written as an empty string.
        /// </summary>
        public string ToText()
        {
            StringBuilder text = new StringBuilder("Report: " + GetType().Name + Environment.NewLine);
            foreach (ParameterField field in ParameterFields)
            {
                var values = field.CurrentValues.OfType<ParameterDiscreteValue>()
                    .Select(v => Convert.ToString(v.Value, CultureInfo.InvariantCulture));
                text.AppendLine(field.ParameterFieldName + " = " + string.Join("; ", values));
            }
            return text.ToString();
        }
    }
}
