/*
 * Handles WMF records that carry nothing past the base header, so construction and text output
 * simply defer to WMFRecord.
 */
using System.Text;

using GARDANIA.WMFEMFTools.WMFObjects;

namespace GARDANIA.WMFEMFTools.WMFRecords
{
	class WMFTypeAndSizeOnly : WMFRecord
	{
		private WMFTypeAndSizeOnly( )
		{ }

		public WMFTypeAndSizeOnly(byte[] InputBytes) :
			base(InputBytes)
		{ }

		public override void RecordToText(StringBuilder stringBuilder)
		{
			base.RecordToText(stringBuilder);
		}
	}
}
