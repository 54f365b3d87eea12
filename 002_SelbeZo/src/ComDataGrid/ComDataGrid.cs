using System;
namespace SelbeZo.ComDataGrid
{
	/// <summary>
	/// After selector event handler
	/// </summary>
	public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);

	/// <summary>
	/// After selector event arguments
	/// </summary>
	public class AfterSelectorEventArgs : EventArgs
	{
		private int _rowIndex;
		private int _columnIndex;
		private object _value;
		private object _oldvalue;

		/// <summary>
		/// Row index
		/// </summary>
		public int RowIndex
		{
			get { return _rowIndex;}
			set { _rowIndex = value; }
		}

		/// <summary>
		/// Column index
		/// </summary>
		public int ColumnIndex
		{
			get { return _columnIndex;}
			set { _columnIndex = value; }
		}

		/// <summary>
		/// Value
		/// </summary>
		public object Value
		{
			get { return _value;}
			set { _value = value; }
		}

		/// <summary>
		/// Old value
		/// </summary>
		public object OldValue
		{
			get { return _oldvalue;}
			set { _oldvalue = value; }
		}


		/// <summary>
		/// Initializes a new instance of the AfterSelectorEventArgs class
		/// </summary>
		/// <param name="rowIndex">Row index</param>
		/// <param name="columnIndex">Column index</param>
		/// <param name="OldValue">Old value</param>
		/// <param name="value">Value</param>
		public AfterSelectorEventArgs(int rowIndex, int columnIndex,string OldValue, object value)
		{
			// The old value is taken as a string but stored as an object.
			this._rowIndex = rowIndex;
			this._columnIndex = columnIndex;
			this._oldvalue = OldValue;
			this._value = value;
		}

	}


}
