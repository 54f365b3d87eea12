using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelbeZo.Core;
using SelbeZo.Objects.Editors;

namespace SelbeZo.Controls
{
    // 工程、画面和画布
    public partial class TDocumentSpace
    {
        internal Document currentDocument;
        internal Document tempDocument;
        public string documentFileName;
        internal DocumentArea editor;
        internal DocumentArea tempeditor;
        private IniFiles RWini;
        private List<string> PrjInfo = new List<string>();
        private Form FTouchTool = new Form();
        private SelbeZo.Printing.DocumentPrintEngine printEngine;
        private DataWindow dataWindow1;

        public event ChangeStatuslabDel ChangeStatuslab;

        private void OnChangeStatuslabEvent(string path)
        {
            if (ChangeStatuslab != null) ChangeStatuslab(path);
        }

        private static bool WritePrivateProfileString(string section, string key, string value, string fileName)
        {
            return IniFiles.WritePrivateProfileString(section, key, value, fileName);
        }

        private static int GetPrivateProfileInt(string section, string key, int def, string fileName)
        {
            return IniFiles.GetPrivateProfileInt(section, key, def, fileName);
        }

        private static int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam)
        {
            return 0;
        }

        private void initTouch()
        {
            for (int i = 0; i < TouchData.Length; i++) TouchData[i] = 0xff;
        }

        private void SaveDocument_B(bool saveAs)
        {
        }

        private void DoCloseDocument()
        {
        }

        private void dgvPictureList_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void tabPage4_SizeChanged(object sender, EventArgs e)
        {
        }

        private void panel5_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 画面号对应的图片文件名，没有时为 ""
        /// </summary>
        internal string GetPicture(int pageNo)
        {
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; i++)
            {
                if (m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString() == pageNo.ToString())
                    return m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
            }
            return "";
        }

        internal Bitmap KiResizeImage(Image bmp, int newW, int newH)
        {
            Bitmap b = new Bitmap(newW, newH);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return b;
        }

        private PageSet FPageSet;

        private List<PageParam> GetVPlist()
        {
            return tempeditor.Document.PageParamList;
        }
    }
}
