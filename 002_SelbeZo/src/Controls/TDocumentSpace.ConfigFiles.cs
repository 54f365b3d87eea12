using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;
using SelbeZo.Core;
using SelbeZo.Objects;

namespace SelbeZo.Controls
{
    // 另存为：检查画面、生成 13 号触控配置文件和 14 号显示变量配置文件
    public partial class TDocumentSpace
    {
        private bool rotateImg;

        /// <summary>
        /// 画面的控件要放得进为它写的记录：14 号文件每个画面只有 Globel.VarCount 个 32 字节记录
        /// </summary>
        private bool ValidCheck(Document doc, int pageNo)
        {
            int shows = 0;
            foreach (DrawObject o in doc.Items)
            {
                if (((DrawRectangle)o).f13Type >= 100) shows++;
            }
            if (shows > Globel.VarCount)
            {
                MessageBox.Show("画面" + pageNo.ToString() + "有" + shows.ToString() + "个显示变量，一个画面最多" + Globel.VarCount.ToString() + "个!", "生成失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 画面列表按画面号排序：画面号、画面 Document
        /// </summary>
        private SortedList<int, Document> PagesByNumber()
        {
            SortedList<int, Document> pages = new SortedList<int, Document>();
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; i++)
            {
                pages[Convert.ToInt32(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString())] = (Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
            }
            return pages;
        }

        /// <summary>
        /// 13触控配置文件.bin：按画面号顺序写每个画面的触控记录（位置取自控件矩形，画面号写进记录），最后 FF FF
        /// </summary>
        private void BuildInputBinFile(string dir)
        {
            using (FileStream stream = new FileStream(dir + "\\13触控配置文件.bin", FileMode.Create, FileAccess.Write))
            {
                foreach (KeyValuePair<int, Document> page in PagesByNumber())
                {
                    foreach (DrawObject o in page.Value.Items)
                    {
                        DrawRectangle rect = (DrawRectangle)o;
                        if (rect.f13Type >= 100) continue;
                        InputBase input = (InputBase)rect.ConfigObject;
                        input.SetPosition(rect.Rectangle);
                        input.Pic_Id = (short)page.Key;
                        byte[] buffer = input.GetByte();
                        stream.Write(buffer, 0, buffer.Length);
                    }
                }
                stream.Write(new byte[] { 0xff, 0xff }, 0, 2);
            }
        }

        /// <summary>
        /// 14显示变量配置文件.bin：画面 n 的显示记录从 n × 2048 起（每画面 Globel.VarCount 个 32 字节记录），没用到的字节为 0xFF
        /// </summary>
        private void BuildShowBinFile(string dir)
        {
            int pageSize = Globel.VarCount * 32;
            SortedList<int, Document> pages = PagesByNumber();
            byte[] buffer = new byte[pages.Count == 0 ? 0 : (pages.Keys[pages.Count - 1] + 1) * pageSize];
            for (int i = 0; i < buffer.Length; i++) buffer[i] = 0xff;
            foreach (KeyValuePair<int, Document> page in pages)
            {
                int pos = page.Key * pageSize;
                foreach (DrawObject o in page.Value.Items)
                {
                    DrawRectangle rect = (DrawRectangle)o;
                    if (rect.f13Type < 100) continue;
                    ShowBase show = (ShowBase)rect.ConfigObject;
                    show.SetPosition(rect.Rectangle);
                    show.GetData();
                    show.Data.CopyTo(buffer, pos);
                    pos += 32;
                }
            }
            File.WriteAllBytes(dir + "\\14显示变量配置文件.bin", buffer);
        }

        /// <summary>
        /// 文件名开头的数字，例如 "24字库.hzk" 为 24；不以数字开头时为 0
        /// </summary>
        private int Get_DigitName(string name)
        {
            int n = 0;
            while (n < name.Length && name[n] >= '0' && name[n] <= '9') n++;
            return n == 0 ? 0 : int.Parse(name.Substring(0, n));
        }
    }
}
