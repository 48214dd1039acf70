/*
 * Reports a printer's name and whether it is online.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CWSWrapper
{
	[DataContract]
	public class PrinterInfo
	{
		[DataMember]
		public string printerName { get; set; }

		[DataMember]
		public bool online { get; set; }
	}
}
