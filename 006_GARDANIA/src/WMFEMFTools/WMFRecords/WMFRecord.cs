using System;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;

using GARDANIA.WMFEMFTools.Enumerators;

namespace GARDANIA.WMFEMFTools.WMFRecords
{
	/// <summary>
	/// Base of the WMF records. Every record starts with its size, a 32-bit count of 16-bit words,
	/// and its 16-bit function number; the bytes given to a record are the whole record, these 6
	/// bytes included.
	/// </summary>
	public abstract class WMFRecord
	{
		private int recordSize;
		/// <summary>
		/// The record's size in bytes.
		/// </summary>
		public int RecordSize
		{
			get { return recordSize; }
			set { recordSize = value; }
		}

		private ushort recordFunction;
		public ushort RecordFunction
		{
			get { return recordFunction; }
			set { recordFunction = value; }
		}

		protected WMFRecord( )
		{ }

		public WMFRecord(byte[] InputBytes)
		{
			RecordSize = GetDataTools.GetWMFRecordSize(InputBytes, 0);
			RecordFunction = BitConverter.ToUInt16(InputBytes, 4);
		}

		/// <summary>
		/// Print the record's function and size; each record adds its own fields after these.
		/// </summary>
		public virtual void RecordToText(StringBuilder stringBuilder)
		{
			stringBuilder.AppendFormat("{0} (0x{1:X4}){3}  Size = {2}{3}", (WMFRecordType)RecordFunction, RecordFunction, RecordSize, Environment.NewLine);
		}

		/// <summary>
		/// Draw the record's object(s) in AutoCAD; a record that draws nothing adds nothing.
		/// </summary>
		public virtual void RecordToACAD(DBObjectCollection AcEntities)
		{ }
	}
}
