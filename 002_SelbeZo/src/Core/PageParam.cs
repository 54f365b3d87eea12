/*
 * Holds one named page parameter (name, address, length, description, initial value, validity flag
 * and a linked DrawRectangle) and supports custom binary serialization. GetObjectData writes every
 * field except the linked rectangle. The deserialization constructor reads them back in a fixed
 * order.
 */
namespace SelbeZo.Core
{
	using System;
	using System.Runtime.Serialization;

	#region PageParam
	//页面参数
	[Serializable()]
	public class PageParam : ISerializable
	{
		public virtual string Desc
		{
			get
			{
				return "页面参数";
			}
		}

		public PageParam()
		{
		}

		/// <summary>
		/// Deserialization constructor. If a key other than the two optional ones is missing, the
		/// outer catch shows the error text and leaves every later field at its default.
		/// </summary>
		public PageParam(SerializationInfo info, StreamingContext context)
		{
			try
			{
				this.ParamName = (string)info.GetValue("ParamName", typeof(string));
				// Older streams may lack ParamAddress and ParamSP. If ParamAddress is absent,
				// ParamSP is skipped too, and loading goes on with Paramlen.
				try
				{
					this.ParamAddress = (string)info.GetValue("ParamAddress", typeof(string));
					this.ParamSP = (string)info.GetValue("ParamSP", typeof(string));
				}
				catch
				{
					//兼容老版本
				}
				this.Paramlen = info.GetInt16("Paramlen");
				this.ParamMS = (string)info.GetValue("ParamMS", typeof(string));
				this.Used = (bool)info.GetValue("Used", typeof(bool));
			}
			catch(Exception ex)
			{
				
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// ParamO is not written, so a deserialized instance always has a null linked rectangle.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("ParamName", this.ParamName);
			info.AddValue("ParamAddress", this.ParamAddress);
			info.AddValue("Paramlen", this.Paramlen);
			info.AddValue("ParamMS", this.ParamMS);
			info.AddValue("Used", this.Used);
			try
			{
				info.AddValue("ParamSP", this.ParamSP);
			}
			catch
			{
				//老版本
			}
		}

		/// <summary>
		/// 参数是否有效
		/// </summary>
		private bool used;
		/// <summary>
		/// 参数名称
		/// </summary>
		private string paramname;
		/// <summary>
		/// 参数地址
		/// </summary>
		private string paramaddress;
		/// <summary>
		/// 参数长度
		/// </summary>
		private short paramlen;
		/// <summary>
		/// 数据描述
		/// </summary>
		private string paramms;
	    /// <summary>
		/// 变量初始值
		/// </summary>
		private string paramsp;
		/// <summary>
		/// 关联的
		/// </summary>
		private SelbeZo.Objects.DrawRectangle paramo;

		public bool Used
		{
			get
			{
				return this.used;
			}
			set
			{
				this.used = value;
			}
		}

		public string ParamName
		{
			get
			{
				return this.paramname;
			}
			set
			{
				this.paramname = value;
			}
		}

		public string ParamAddress
		{
			get
			{
				return this.paramaddress;
			}
			set
			{
				this.paramaddress = value;
			}
		}

		public short Paramlen
		{
			get
			{
				return this.paramlen;
			}
			set
			{
				this.paramlen = value;
			}
		}

		public string ParamMS
		{
			get
			{
				return this.paramms;
			}
			set
			{
				this.paramms = value;
			}
		}

		public string ParamSP
		{
			get
			{
				return this.paramsp;
			}
			set
			{
				this.paramsp = value;
			}
		}

		public SelbeZo.Objects.DrawRectangle ParamO
		{
			get
			{
				return this.paramo;
			}
			set
			{
				this.paramo = value;
			}
		}
	}
	#endregion 
}
