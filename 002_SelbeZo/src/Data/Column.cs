#pragma warning disable 1591

namespace SelbeZo.Data
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Column
	{
        private string _name = null;
        private ColumnType _type = ColumnType.Text;

        public Column()
        {
        }

        public Column(string name)
        {
            this.Name = name;
        }

        /// <summary>	
        /// 數據表中具體的列名稱
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 該列的數據類型
        /// </summary>
        public ColumnType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
