/*
 * COM-visible bar code contract: font and display names, text conversion and validity check for
 * values.
 */
using System.Runtime.InteropServices;

namespace SelbeZo.BarCodes
{
	/// <summary>
	/// Bar code definition.
	/// </summary>
	[ComVisible(true)]
	public interface IBarCode
	{
		string FontName
		{
			get;
		}

		string DisplayName
		{
			get;
		}

		string GetText(string value);

		bool IsValidCode(string value);
	}
}
