/*
 * Gathers variable data from the project's pages for parameter lists, printing and export, and
 * opens the config and about dialogs. The picture-list grid is the source for pages: cell 1 of
 * each row holds the picture file name and cell 2 the page Document. Printing collects every row
 * into two parallel lists, builds a fresh print engine and shows the print dialog modally. Export
 * walks the pages in PagesByNumber order. For each control it stamps the page number into the
 * control's config before writing that config's point data as one spreadsheet row.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.ConfigShow;
using SelbeZo.Core;
using SelbeZo.Objects;
using SelbeZo.Printing;

namespace SelbeZo.Controls
{
    // 画面参数表、打印、导出变量表、系统配置、关于
    public partial class TDocumentSpace
    {
        /// <summary>
        /// 当前画面的变量参数表：每个有变量地址的控件一行，ParamO 指向该控件
        /// </summary>
        private List<PageParam> GetVPlist()
        {
            List<PageParam> list = new List<PageParam>();
            foreach (DrawObject o in this.tempeditor.Document.Items)
            {
                PageParam p = new PageParam();
                // InputBase and ShowBase supply the same five fields. A config of any other type
                // leaves the row empty, and the address check below drops it.
                if (o.ConfigObject is InputBase)
                {
                    InputBase ib = (InputBase)o.ConfigObject;
                    p.ParamName = ib.Var_Name;
                    p.ParamAddress = ib.VarStrPoint;
                    p.Paramlen = (short)ib.DataLen;
                    p.ParamMS = ib.Var_MS;
                    p.ParamSP = ib.DataConfig;
                }
                else if (o.ConfigObject is ShowBase)
                {
                    ShowBase sb = (ShowBase)o.ConfigObject;
                    p.ParamName = sb.Var_Name;
                    p.ParamAddress = sb.VarStrPoint;
                    p.Paramlen = (short)sb.DataLen;
                    p.ParamMS = sb.Var_MS;
                    p.ParamSP = sb.DataConfig;
                }
                // Controls with a null or empty address are skipped. For example, a ShowBase with
                // VarStrPoint "" adds no row.
                if (string.IsNullOrEmpty(p.ParamAddress)) continue;
                p.Used = true;
                // The cast is direct, so every item that reaches here must be a DrawRectangle.
                p.ParamO = (DrawRectangle)o;
                list.Add(p);
            }
            return list;
        }

        /// <summary>
        /// 打印：工程的画面排进纸上的单元格，选择后打印预览
        /// </summary>
        public void PrintClick(object sender, EventArgs e)
        {
            if (m_taskList.dgvPictureList.RowCount <= 0) return;
            // A new PrinterSettings describes the default printer, and IsValid is false when none
            // is installed.
            if (!new PrinterSettings().IsValid)
            {
                MessageBox.Show("没有安装打印机");
                return;
            }
            List<Document> docs = new List<Document>();
            List<string> pics = new List<string>();
            // docs and pics are filled in grid row order, so index i in each list refers to the
            // same page.
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; i++)
            {
                docs.Add((Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value);
                // With filepath "C:\P" and cell "3.bmp", the path is "C:\P\DD_SET\3.bmp".
                pics.Add(Path.Combine(Path.Combine(this.filepath, "DD_SET"), m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString()));
            }
            // 关掉的打印窗口的单元格选择器还挂在上次的引擎上：每次打印用新的引擎，行列数照旧
            printEngine = new DocumentPrintEngine { Columns = printEngine.Columns, Rows = printEngine.Rows };
            printEngine.SetDocuments(docs, pics);
            // The using block disposes the dialog once its modal loop ends.
            using (frm_PrintSet frm = new frm_PrintSet())
            {
                frm.PrintEngine = printEngine;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 导出变量表：选一个 .xls 文件后写出
        /// </summary>
        public void ExportVarTableClick(object sender, EventArgs e)
        {
            if (m_taskList.dgvPictureList.RowCount <= 0) return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Excel 文件(*.xls)|*.xls";
                dlg.FileName = "VAR.xls";
                // Cancelling writes nothing and skips the completion message.
                if (dlg.ShowDialog() != DialogResult.OK) return;
                ExportVarTable(dlg.FileName);
            }
            MessageBox.Show("导出完成");
        }

        /// <summary>
        /// 每个画面的每个控件写一行，各列是该控件的 GetPoint()，第一列是画面号（同 13 号文件一样写进控件）
        /// </summary>
        public void ExportVarTable(string fileName)
        {
            ExcelExport ex = new ExcelExport();
            ex.fileName = fileName;
            // The export must run in this order: set fileName, OpenFile, WriteFile per row, then
            // Close.
            ex.OpenFile();
            foreach (KeyValuePair<int, Document> page in PagesByNumber())
            {
                foreach (DrawObject o in page.Value.Items)
                {
                    // The page number is written into the config before GetPoint, so that each
                    // exported row carries its page number. A config that is not an InputBase is
                    // cast to ShowBase.
                    if (o.ConfigObject is InputBase) ((InputBase)o.ConfigObject).Pic_Id = (short)page.Key;
                    else ((ShowBase)o.ConfigObject).Pic_Id = (short)page.Key;
                    // Every config object on a page must implement IPositionFace for this cast.
                    ex.WriteFile(((IPositionFace)o.ConfigObject).GetPoint());
                }
            }
            ex.Close();
        }

        /// <summary>
        /// 系统配置：工程 DD_SET\CONFIG.txt 的波特率和配置位
        /// </summary>
        public void SysConfigClick(object sender, EventArgs e)
        {
            // With no current project, the config dialog is not shown.
            if (this.currentDocument == null) return;
            using (frm_SysConfig frm = new frm_SysConfig())
            {
                frm.ShowDialog();
            }
        }

        public void AboutClick(object sender, EventArgs e)
        {
            // A new AboutBox is created each time and disposed after it closes.
            this.FAboutBox = new AboutBox();
            this.FAboutBox.ShowDialog();
            this.FAboutBox.Dispose();
        }
    }
}
