namespace GARDANIA.WMFEMFTools.WMFObjects
{
	/// <summary>
	/// A COLORREF: red, green and blue bytes, then a reserved byte.
	/// </summary>
	public class WMFColorRefObject
	{
		public byte Red;
		public byte Green;
		public byte Blue;

		public WMFColorRefObject(byte[] InputBytes)
		{
			Red = InputBytes[0];
			Green = InputBytes[1];
			Blue = InputBytes[2];
		}
	}
}
