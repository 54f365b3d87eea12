using System;

namespace GlobalizedPropertyGrid
{
	/// <summary>
	/// PropertyDescriptor for attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class GlobalizedPropertyAttribute : Attribute
	{
		#region Private fields.

		/// <summary>
		/// Only one is allowed per property. Description and Table stay empty unless given as named
		/// arguments; Name comes from the constructor.
		/// </summary>
		private string resourceName = "";
		private string resourceDescription = "";
		private string resourceTable = "";
		#endregion

		#region Constructor/Destructor.

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="name">Resource lookup key of caption.</param>
		public GlobalizedPropertyAttribute(string name)
		{
			resourceName = name;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Resource lookup key of caption.
		/// </summary>
		public string Name
		{
			get { return resourceName; }
			set { resourceName = value; }
		}

		/// <summary>
		/// Resource lookup key of description.
		/// </summary>
		public string Description
		{
			get { return resourceDescription; }
			set { resourceDescription = value; }
		}

		/// <summary>
		/// Resource table mapping to type, which contains the 
		/// specified resource lookup key.
		/// </summary>
		public string Table
		{
			get { return resourceTable; }
			set { resourceTable = value; }
		}

		#endregion
	}
}
