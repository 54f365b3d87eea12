using System;

namespace SelbeZo.ConfigInput
{
	/// <summary>
	/// Screen coordinate.
	/// </summary>
	[Serializable]
	public struct Cpoint
	{
		/// <summary>
		/// Both values are unsigned 16-bit, written high byte first in device records.
		/// </summary>
		public ushort X;
		public ushort Y;
	}
}
