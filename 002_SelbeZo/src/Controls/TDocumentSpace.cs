/*
 * Hosts an HMI project designer in a user control: it creates or opens a project folder, reads and
 * writes the project's INI file, and fills the page grid of m_taskList with one Document per page.
 * The project file filepath\HMI_Designer.hmi lists pages in its IMG section, and each page's
 * drawing is stored in TFT\<name>.tft. Config\Terminal.ini under the startup folder holds the
 * recent-project list and the DGUS editor defaults. NewDocument chooses between reading an
 * existing project through ReadConfigtft and seeding a new one through SaveConfigtft.
 * Copy_Selection clones the selected shapes to a shared clipboard, packs their touch and display
 * records into one buffer, and sends that buffer by WM_COPYDATA to other windows titled SGUS.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SelbeZo.ComDataGrid;
using SelbeZo.Core;
using SelbeZo.IO;
using SelbeZo.Objects;
using SelbeZo.Objects.Editors;
using System.Globalization;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Reflection;


namespace SelbeZo.Controls
{
    public partial class TDocumentSpace : System.Windows.Forms.UserControl
    {
	    /// <summary>
	    /// Starts as the startup folder and is replaced by the folder chosen in NewDocument; the
	    /// readers and SaveConfigtft copy it into Globel.ProjectPath, and ReadConfigtft builds the
	    /// TFT page paths from it.
	    /// </summary>
	    public string filepath = System.Windows.Forms.Application.StartupPath.ToString();


        System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();

        frm_imgview Fimgview = null; // 显示图片信息窗口
        frm_cmdhelp FCmdhelp = null; // 调试指令窗口
        frm_Privew1 FPrivew = null; //预览
        AboutBox FAboutBox = null;  // 关于窗口
        System.Collections.Specialized.StringCollection prjlist = new System.Collections.Specialized.StringCollection(); // 工程集合工程信息
        public int intWidth = 600;// 工程的宽度信息
        public int crch = 0;
        public int crcl = 0;
        public int intHeight = 480;// 工程的高度信息

        public int FontFrm = 0;
        private int currsize = 3;// tft画面重新加载时序数
        int currpixel = 0;// tft文件像素信息
        public bool SendFont = false;
        public bool stopflag = false;//  tft是否重新初始化
        public bool blnTouchTest = false;//触控
        public bool highspeed = false;// 高速模式
        int PubTag = 0;
        bool SendNext = false;
        int CurrBaudRate = 921600;

        /// <summary>
        /// 3200 is only the starting capacity of the list, not a limit on its length.
        /// </summary>
        internal List<byte> pn = new List<byte>(3200);//存储：sm
        public int CurrVarAddress = 0;// CurrVarAddress 当前变量地址
        public int CrrrSpAddress = 18364;  // currspaddress 当前触发地址 
        private COPYDATASTRUCT _CopyData = new COPYDATASTRUCT();
        /// <summary>
        /// 0x2580 is 9600 bytes. Copy_Selection writes touch records into bytes 0 to 4799 and
        /// display records into bytes 4800 to 9599, then sends the whole array.
        /// </summary>
        byte[] TouchData = new byte[0x2580]; //触发数据 = tsactivedata
        private int currwin = -1; // 当前窗口 currwin 出现介面序列号

        public float xZoom = 1.0f, yZoom = 1.0f;
        public int OldWidth = 1, OldHeight = 1;

        public bool IntiRun = true; // INITRUN 是否重新启动
        Control LastPropety = null;  // LastPropety //最后一次属性信息
        public bool PicDown = false; //PicDown 图片是否下载标志 [2013-03-22] 
        /// <summary>
        /// -1 means no page row is open yet. ReadConfigtft and NewDocument reset it to -1 before
        /// the selection handler runs, so the first page is loaded again rather than treated as
        /// unchanged.
        /// </summary>
        int oldRow = -1; // 当前打开的PB widnow页码信息 
        // 多图片管理信息
        DataGridViewRow row = null;//记录被点击行的行对象，用于调度miniD10col类里变量的改变

         
        ushort Maxus = 0; // 定义内部获取的数据
         
        internal string Helppath = System.Windows.Forms.Application.StartupPath + "\\DGUSV4.9.pdf"; //程序启动路径+ DGUSV4.9.pdf
        


        /// <summary>
        /// The docked panes are created once with this control and then reused; NewDocument sets
        /// each pane's FDocSpace back-reference before showing it in dockPanel1.
        /// </summary>
        public DummyTaskList m_taskList = new DummyTaskList();
        public DGUS_Property m_HMIproperty = new DGUS_Property();
        public DGUS_Design m_Design = new DGUS_Design();
        public Btn_Property m_Btnproperty = new Btn_Property(); 
        public DGUS_Welcome m_DGUS = new DGUS_Welcome(); 
        #region 构造函数和Copy函数
       
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the lines below use designer-created members
        /// such as contextMenuStrip2. The UI culture of the current thread is set to "de", so it
        /// applies to resources loaded on this thread afterwards. The tooltip delays are in
        /// milliseconds: a tip appears after 500, stays for 10000, and reappears 200 after moving
        /// between controls.
        /// </summary>
        public TDocumentSpace()
        {
            
            InitializeComponent();
            Globel.initFontsize();
            printEngine = new SelbeZo.Printing.DocumentPrintEngine();

            RegisterCommands();
            tempeditor = new DocumentArea();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
            tempeditor.drawArea1.ContextMenuStrip = contextMenuStrip2;
            tempeditor.drawArea1.MouseEnter +=new EventHandler(panel5_MouseEnter);
            toolTip1.AutoPopDelay =10000;
            toolTip1.InitialDelay =500;
            toolTip1.ReshowDelay =200;
            toolTip1.ShowAlways =false;
            dataWindow1 = new DataWindow();

        }

        // 复制选中的对象到剪贴板，并把触控/显示数据发送给其他设计器窗口
        private void Copy_Selection(bool cut)
        {
            // The method needs an open editor and at least one selected object; otherwise it
            // returns before the shared clipboard is touched.
            if (tempeditor == null) return;
            List<DrawObject> selected = tempeditor.Document.GetSelectedObjects();
            if (selected.Count == 0) return;
            // The shared clipboard list is reused and emptied rather than replaced, so each copy
            // or cut replaces the previous contents.
            if (Globel.tmpclipBoard != null)
            {
                Globel.tmpclipBoard.Clear();
            }
            else
            {
                Globel.tmpclipBoard = new List<DrawObject>();
            }
            initTouch();
            int touchPos = 0;    // 触控数据写入位置
            int showPos = 4800;  // 显示数据写入位置
            foreach (DrawObject obj in selected)
            {
                // Every selected object must be a DrawRectangle; the cast throws
                // InvalidCastException for any other DrawObject.
                DrawRectangle rect = (DrawRectangle)obj;
                // f13Type below 100 marks a touch input, and 100 or above marks a display control.
                // Showtype 0 lets both kinds through, 1 lets only inputs through and 2 only
                // displays, as the two conditions show.
                if (rect.f13Type < 100 && (tempeditor.Document.Showtype == 0 || tempeditor.Document.Showtype == 1))
                {
                    (rect.ConfigObject as SelbeZo.ConfigInput.IPositionFace).SetPosition(rect.Rectangle);
                    byte[] inputData = ((SelbeZo.ConfigInput.InputBase)rect.ConfigObject).GetByte();
                    // A record is written only when it ends at or before 4800, so none spills into
                    // the display half.
                    if (touchPos + inputData.Length <= 4800)
                    {
                        inputData.CopyTo(TouchData, touchPos);
                        // A record that does not fit is skipped without ending the loop, so a
                        // later, shorter record can still fill the remaining space. For example,
                        // at touchPos 4790 a 16-byte record (ending at 4806) is dropped, while a
                        // later 8-byte record still fits.
                        touchPos += inputData.Length;
                    }
                }
                if (rect.f13Type >= 100 && (tempeditor.Document.Showtype == 0 || tempeditor.Document.Showtype == 2))
                {
                    (rect.ConfigObject as SelbeZo.ConfigInput.IPositionFace).SetPosition(rect.Rectangle);
                    SelbeZo.ConfigShow.ShowBase showObject = (SelbeZo.ConfigShow.ShowBase)rect.ConfigObject;
                    showObject.GetData();
                    // Display records are 32 bytes and the display half holds 150 of them, so a
                    // record that starts below 9600 ends at or before it.
                    if (showPos < 9600)
                    {
                        int length = showObject.Data.Length;
                        showObject.Data.CopyTo(TouchData, showPos);
                        showPos += length;
                    }
                }
                // Every selected object is cloned onto the clipboard, including those whose data
                // no longer fit in TouchData. On a cut the original stays in the document and is
                // only flagged.
                Globel.tmpclipBoard.Add((DrawObject)obj.Clone());
                if (cut) obj.SetCutState(true); // 剪切：原控件在粘贴时删除
            }

            // Every running process is checked; a packet goes to each window whose main title is
            // SGUS in any letter case and which is not this control's parent form.
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                Process proc = processes[i];
                if (proc.MainWindowTitle.ToUpper() == "SGUS" && proc.MainWindowHandle.ToInt32() != 0)
                {
                    if (proc.MainWindowHandle.ToInt32() != this.Parent.Handle.ToInt32())
                    {
                        COPYDATASTRUCT copyData = new COPYDATASTRUCT();
                        copyData.dwData = IntPtr.Zero;
                        copyData.cbData = TouchData.Length;
                        // The buffer is allocated in unmanaged memory so the receiving process can
                        // read it during the message. SendMessage returns only after the receiver
                        // has handled the message, which is why the buffer is freed right after
                        // the call and not earlier.
                        copyData.lpData = System.Runtime.InteropServices.Marshal.AllocHGlobal(TouchData.Length);
                        System.Runtime.InteropServices.Marshal.Copy(TouchData, 0, copyData.lpData, TouchData.Length);
                        SendMessage(proc.MainWindowHandle, 74, this.Parent.Handle, ref copyData); // WM_COPYDATA
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(copyData.lpData);
                    }
                }
                // Each Process object is disposed whether or not a message was sent to it.
                processes[i].Dispose();
            }
        }

        private void tTools_ToolChanged(object sender, EventArgs e)
        {
            // The tool bar's choice reaches the editor only while an editor exists.
            if (tempeditor != null) tempeditor.ActiveTool = tTools.SelectedTool;
        }

        private void RegisterCommands()
        {
        }
        private System.Reflection.MethodInfo GetMethod(string name)
        {
            // Only non-public instance methods are found, and null is returned when none has the
            // name. A name with several matches throws AmbiguousMatchException; ReadConfigtft, for
            // example, has two private overloads.
            return this.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        }
        private void InitNewDocument()
        {

        }
        #endregion
        #region  DGUS8-- 工程操作代码Create、Save、Open、AddVarRegion;AddIconRecont、AddFBRecont;
        // 添加 工程操作代码Create、Save、Open

          public void NewDocument()
        {

            // The save prompt appears only when pages are loaded. Yes saves and then continues, No
            // continues without saving, and Cancel leaves the current project open.
            if (m_taskList.dgvPictureList.RowCount > 0)
            {
                string str = "是否保存当前设置？\r\n\r\n点“是”保存当前工程，\r\n点“否”创建新的工程，\r\n点“取消”返回当前工程";
                DialogResult result = MessageBox.Show(str, "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) SaveDocument_B(true);
                if (result == DialogResult.Cancel) return;
            }

             oldRow = -1;
             try
             {
                 // If the current document refuses to close, nothing else changes.
                 if (!CloseDocument()) return;
                 currentDocument = new Document();

                 currentDocument.filename = "";


                 FrmDocumentPropertiesEditor frm = new FrmDocumentPropertiesEditor();
                 frm.textBox1.Text = System.Windows.Forms.Application.StartupPath;
                 
                 frm.StartPosition = FormStartPosition.CenterScreen;
                 frm.Document = currentDocument;
                 // Cancelling the properties dialog drops the new Document, so currentDocument is
                 // null afterwards.
                 if (frm.ShowDialog() != DialogResult.OK)
                 {
                     currentDocument = null;
                     return;
                 }

                 oldRow = -1;
                 // The folder from the dialog becomes the project root; every file path below, and
                 // Globel.ProjectPath later, is built from it.
                 filepath = frm.textBox1.Text;
                 OnChangeStatuslabEvent(filepath);
                 this.Parent.Text = "HMI Tools  Project Path: " + filepath;

                 //如果工程目录已经存在；创建缺少的子目录
                 if (System.IO.Directory.Exists(filepath))
                 {
                   // For an existing folder only the missing subfolders are created, and files
                   // already inside are kept.
                   if (!System.IO.Directory.Exists(filepath + "\\image"))
                   System.IO.Directory.CreateDirectory(filepath + "\\image");
                  if (!System.IO.Directory.Exists(filepath + "\\ICON"))
                   System.IO.Directory.CreateDirectory(filepath + "\\ICON");
                  if (!System.IO.Directory.Exists(filepath + "\\DD_SET"))
                  System.IO.Directory.CreateDirectory(filepath + "\\DD_SET");
                  if (!System.IO.Directory.Exists(filepath + "\\TFT"))
                  System.IO.Directory.CreateDirectory(filepath + "\\TFT");
                     // An existing HMI_Designer.hmi makes this an open rather than a create.
                     // HMI_Designer.tft is loaded only if it exists; otherwise the Document made
                     // above is kept.
                     if (System.IO.File.Exists(filepath + "\\HMI_Designer.hmi"))
                     {
                         try
                         {
                             if (System.IO.File.Exists(filepath + "\\HMI_Designer.tft"))
                                 currentDocument = DocumentManager.Load(filepath + "\\HMI_Designer.tft");
                         }
                         catch
                         {
                             // If HMI_Designer.tft fails to load, a blank Document is used; the
                             // page list is still rebuilt from the .hmi file, the touch tool is
                             // shown and the page-grid handler is attached again.
                             currentDocument = new Document(); 
                             currentDocument.filename = "";
                             m_taskList.dgvPictureList.Rows.Clear();
                             DoOpenDocument();
                             documentFileName = filepath + "\\HMI_Designer.hmi";
                             ReadConfigtft(documentFileName);
                             FTouchTool.Show();
                             oldRow = -1;
                              
                             m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
                             return;
                         }
                         // Both existing-project branches return, so the saving and docking steps
                         // below run only for a new folder or for one without HMI_Designer.hmi.
                         m_taskList.dgvPictureList.Rows.Clear();
                         documentFileName = filepath + "\\HMI_Designer.hmi";
                         DoOpenDocument();
                          
                         ReadConfigtft(documentFileName);

                         return;
                     }
                     

                 }
                 else
                 {
                     // CreateDirectory also creates any missing parent folders.
                     System.IO.Directory.CreateDirectory(filepath);
                     // 新目录也建好同样的子目录
                     foreach (string sub in new[] { "\\image", "\\ICON", "\\DD_SET", "\\TFT" }) System.IO.Directory.CreateDirectory(filepath + sub);
                 }
                  
                 m_taskList.dgvPictureList.Rows.Clear();
                 DoOpenDocument();
               

                 documentFileName = filepath + "\\HMI_Designer.hmi";
                 // For a new project this writes the INIT keys, an empty IMG section and
                 // HMI_Designer.tft, and puts the project at the front of the recent list.
                 SaveConfigtft(documentFileName,true); // 设置工程文件

                 m_taskList.FDocSpace = this;
                 m_taskList.Show(dockPanel1);

                 m_Design.FDocSpace = this;
                 m_Design.Show(dockPanel1);
                 m_Btnproperty.FDocSpace = this;
                 m_Btnproperty.Show(dockPanel1);
               


                 // The size handler is called directly with null arguments to lay out the page
                 // area once the panes are docked.
                 tabPage4_SizeChanged(null, null);

             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
                 // After a failure while creating the project the page-list handler is still
                 // attached, so the grid keeps responding.
                 m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);

             } 
          

     }
          /// <summary>
          /// Updates only the SPADDRESS key in the current project file and does nothing while no
          /// document is open.
          /// </summary>
          public void SaveConfigtft()
          {

            if (currentDocument != null)
            {
                WritePrivateProfileString("INIT", "SPADDRESS", currentDocument.SPAddress.ToString(), documentFileName);


            }
          }
           /// <summary>
           /// Writes the project's INIT keys, replaces the IMG page list, saves every page and the
           /// main document as .tft files, and then updates the recent-project list and DGUS
           /// defaults in Terminal.ini. SCREENDSIZE is written as width X height, for example
           /// "800X480", which is the form ReadConfigtft splits on 'X'.
           /// </summary>
           public void SaveConfigtft(string prjFileName,bool SaveAS)
        {

            if (currentDocument != null &&  prjFileName != null )
            {
                 RWini = new IniFiles(prjFileName);

                {
                    WritePrivateProfileString("INIT", "PICFIX", currentDocument.Picpix.ToString(), prjFileName);
                    WritePrivateProfileString("INIT", "SCREENDSIZE", currentDocument.Width.ToString() + "X" + currentDocument.Height.ToString(), prjFileName);
                    WritePrivateProfileString("INIT", "SPADDRESS", currentDocument.SPAddress.ToString(), prjFileName);
                    
                // The IMG section is erased first, so pages removed from the grid do not stay in
                // the file. Each row then writes its cell 0 as the key and cell 1 as the value,
                // and cell 2 must hold the page's Document.
                RWini.EraseSection("IMG");
                for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
                {
                    //保存列表中的一个项目；
                    WritePrivateProfileString("IMG", m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString(),
                        m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), prjFileName);

                    tempDocument = (SelbeZo.Core.Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                    // Page files go to TFT under the folder of prjFileName, while ReadConfigtft
                    // loads them from filepath\TFT; the two match when prjFileName is
                    // filepath\HMI_Designer.hmi.
                    SelbeZo.IO.DocumentManager.Save(tempDocument, Path.GetDirectoryName(prjFileName) + "\\TFT\\" + m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString() + ".tft");
                }

              
                Globel.ProjectPath = filepath;
                SelbeZo.IO.DocumentManager.Save(currentDocument, Path.GetDirectoryName(prjFileName) + "\\HMI_Designer.tft");
                // A project not yet in the recent list is put at its front; a project already
                // listed keeps its place.
                if (PrjInfo.IndexOf(filepath + "\\HMI_Designer.hmi") < 0)
                {
                   PrjInfo.Insert(0,filepath + "\\HMI_Designer.hmi");
                }
                for (int i = 0; i < PrjInfo.Count; i++)
                {
                    // 覆盖

                    if (i > 3) break;
                    // Only the first four recent entries are written, as Prj1 to Prj4; entries
                    // past the fourth are not saved.
                    WritePrivateProfileString("TFTPRJ","Prj" + ( i + 1).ToString() , PrjInfo[i]  , Application.StartupPath  +  "\\Config\\Terminal.ini");
                }
 
                if (m_DGUS.CK_AutoData.Checked) 
                {
                    WritePrivateProfileString("DGUSOption", "DATAAUTO", "1", Application.StartupPath + "\\Config\\Terminal.ini");
                }
                else
                {
                    WritePrivateProfileString("DGUSOption", "DATAAUTO", "0",   Application.StartupPath  +  "\\Config\\Terminal.ini");
                }

                ushort tt = 0;
                // The colour box holds hex text. For example, "F800" parses to 63488, which is
                // stored in decimal, and ReadNPrj shows it again as "F800" with format X4. Text
                // that does not parse leaves tt at 0, so 0 is stored.
                if (ushort.TryParse(m_Btnproperty.Ed_Color.Text, NumberStyles.HexNumber, null, out tt))
                {
                   
                }
                WritePrivateProfileString("DGUSOption", "COLOR", tt.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "FONTID", m_Btnproperty.numericUpDown3.Value.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "FONTSIZE", m_Btnproperty.numericUpDown2.Value.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "ICONDISPLAY", m_Btnproperty.ICOcomboBox1.SelectedIndex.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");

                 }
            }

        }
        public void VarCountSave()
        {
  
            // The DD_SET subfolder must exist, or File.Open throws; NewDocument creates it for
            // every project.
            string file = Globel.ProjectPath + "\\DD_SET\\CONFIG.txt";
            using (FileStream fs = System.IO.File.Open(file, FileMode.OpenOrCreate))
            {
                StreamWriter fmodel = new StreamWriter(fs);
                // Moving to the end makes each call append a line instead of overwriting the start
                // of the file. The writer is flushed before the using block closes the stream, so
                // the line reaches the file.
                fs.Position = fs.Length;
                // A VarCount of exactly 64 writes RC=00; any other value writes RC=10.
                if (Globel.VarCount == 64)
                    fmodel.WriteLine("RC=00;");
                else fmodel.WriteLine("RC=10;");
                fmodel.Flush();
            }

        }
        private void ReadNPrj()
        {
            // All five labels are cleared first, so slots without a matching entry stay blank.
            m_DGUS.Path_Prj1.Text = "";
            m_DGUS.Path_Prj2.Text = "";
            m_DGUS.Path_Prj3.Text = "";
            m_DGUS.Path_Prj4.Text = "";
            m_DGUS.Path_Prj5.Text = "";

            // PrjInfo is rebuilt from Terminal.ini in section order; SaveConfigtft later inserts
            // into this list and writes it back.
            PrjInfo = null;
            PrjInfo = new List<string>();

            string temp = ""; // 中间变量
            SelbeZo.Objects.Editors.IniFiles TT = new IniFiles(Application.StartupPath + "\\Config\\Terminal.ini");
            StringCollection SetartPageList = new StringCollection();  // 中间变量
            TT.ReadSection("TFTPRJ", SetartPageList);
            temp = "";
            for (int i = 0; i < SetartPageList.Count; i++)
            {
                temp = TT.ReadString("TFTPRJ", SetartPageList[i], temp);
                PrjInfo.Add(temp);
                switch (i)
                {
                    case 0:
                        // Each label shows the slot number and only the file name, while PrjInfo
                        // keeps the full path.
                        m_DGUS.Path_Prj1.Text = "1 HMI Project:" + System.IO.Path.GetFileName(temp);
                        break;
                    case 1:
                        m_DGUS.Path_Prj2.Text = "2 HMI Project:" + System.IO.Path.GetFileName(temp);
                        break;
                    case 2:
                        m_DGUS.Path_Prj3.Text = "3 HMI Project:" + System.IO.Path.GetFileName(temp);
                        break;
                    case 3:
                        m_DGUS.Path_Prj4.Text = "4 HMI Project:" + System.IO.Path.GetFileName(temp);
                        break;
                    case 4:
                        m_DGUS.Path_Prj5.Text = "5 HMI Project:" + System.IO.Path.GetFileName(temp);
                        break;
                    default:
                        
                        // A sixth key in TFTPRJ ends the method here, so the DGUSOption values
                        // below are not loaded in that case.
                        return; 
                }
                
           
            }

            //读取DGUS相关配置文件
            Globel.AutoData =GetPrivateProfileInt("DGUSOption", "DATAAUTO", 1, Application.StartupPath + "\\Config\\Terminal.ini")>0 ;
            // The casts to ushort keep the low 16 bits of the integers read. Defaults apply when a
            // key is missing: auto data on (1), colour 0, font 0, font size 4 and icon mode 0.
            Globel.ColorValue = (ushort)GetPrivateProfileInt("DGUSOption","COLOR", 0x00, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.FontID =(ushort) GetPrivateProfileInt("DGUSOption", "FONTID", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.FontSize =(ushort) GetPrivateProfileInt("DGUSOption", "FONTSIZE", 4, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.IconDisMode = (ushort)GetPrivateProfileInt("DGUSOption", "ICONDISPLAY", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            m_DGUS.CK_AutoData.Checked = Globel.AutoData;
            // Assigning these controls throws if a stored value lies outside a NumericUpDown's
            // range or past the combo box's item count.
            m_Btnproperty.Ed_Color.Text =Globel.ColorValue.ToString("X4");
            m_Btnproperty.numericUpDown3.Value =(decimal) Globel.FontID;
            m_Btnproperty.numericUpDown2.Value =(decimal) Globel.FontSize;
            m_Btnproperty.ICOcomboBox1.SelectedIndex =(int)Globel.IconDisMode;

        }

        /// <summary>
        /// Reads the project INI into currentDocument and rebuilds the page grid, so
        /// currentDocument must already exist. Each IMG entry becomes a row with its key in cell 0,
        /// the page name in cell 1 and the page Document in cell 2.
        /// </summary>
        private void ReadConfigtft(string prjFileName)
        {
            // ReadConfigtft 读取工程信息；
            Globel.ProjectPath = filepath;
            SetFileAttributes(Application.StartupPath + "\\Config\\Terminal.ini");
            SetFileAttributes(prjFileName);
            
            RWini = new IniFiles(prjFileName);
            // Picpix is always set to 1 on read, whatever SaveConfigtft wrote as PICFIX.
            currentDocument.Picpix = 1;
            currentDocument.SPAddress = RWini.ReadString("INIT", "SPAddress", "16384");
            Globel.RightCancel = GetPrivateProfileInt("INIT", "Rkey", 1, Application.StartupPath + "\\Config\\Terminal.ini");
            string temp = "";
            temp = RWini.ReadString("INIT", "SCREENDSIZE", temp);
            // "800X480" splits into 800 and 480. A missing or empty key gives one part and falls
            // back to 600 by 480, and a part that is not a number makes Convert.ToInt32 throw
            // FormatException.
            string[] value = temp.Split('X');
            if (value.Length >= 2)
            {
                currentDocument.Width = Convert.ToInt32(value[0]);
                currentDocument.Height = Convert.ToInt32(value[1]);
            }
            else
            {
                currentDocument.Width = 600;
                currentDocument.Height = 480;

            }

            intWidth = currentDocument.Width;
            intHeight = currentDocument.Height;


            StringCollection SetartPageList = new StringCollection();  // 中间变量
            m_taskList.dgvPictureList.Rows.Clear();
             // The selection handler is detached while rows are added and the current cell is set,
             // so it does not run against a half-built grid; it is attached again below.
             m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(dgvPictureList_SelectionChanged);
            
            RWini.ReadSection("IMG", SetartPageList);
            temp = "";
            for (int i = 0; i < SetartPageList.Count; i++)
            {
                {

                    temp = RWini.ReadString("IMG", SetartPageList[i], temp);
                    m_taskList.dgvPictureList.Rows.Add(1);
                    m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.Rows.Count - 1].Cells[0].Value = SetartPageList[i];
                    m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.Rows.Count - 1].Cells[1].Value = temp;
                    // PicList gets "key |name" for each page, for example "0 |Main".
                    currentDocument.PicList.Add(SetartPageList[i] + " |" + temp);
                    // A page with no .tft file, or one that fails to load, gets a blank Document,
                    // so every row always has a Document in cell 2.
                    if (System.IO.File.Exists(filepath + "\\TFT\\" + temp + ".tft"))
                    {
                        try
                        {
                            tempDocument = DocumentManager.Load(filepath + "\\TFT\\" + temp + ".tft");

                        }
                        catch 
                        {
                            MessageBox.Show("打开出错，请导入配置文件，以还原配置文件");
                            tempDocument = new Document(); 

                        }
                      
                    }
                    else
                    {
                        tempDocument = new Document();
                         
                    }
                    // Every page Document takes the project folder and the project screen size,
                    // whatever its .tft file stored.
                    tempDocument.filename = "";
                    
                    tempDocument.FilePath = filepath;
                    tempDocument.Width = currentDocument.Width;
                    tempDocument.Height = currentDocument.Height;
                    m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.Rows.Count - 1].Cells[2].Value = tempDocument;


                }
            }
            GlobelImgList();
            m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
            if (m_taskList.dgvPictureList.RowCount > 0 )
            m_taskList.dgvPictureList.CurrentCell = m_taskList.dgvPictureList.Rows[0].Cells[1];
            // Row 0 is selected, oldRow is reset and the handler is called directly, so the first
            // page opens even when setting CurrentCell raised no selection event.
            oldRow = -1  ;
            dgvPictureList_SelectionChanged(null, null);





         } 
        // 读取工程文件信
        private void ReadConfigtft(string prjFileName,bool ReRead)
        {
            // ReadConfigtft 读取工程信息；
            Globel.ProjectPath = filepath;
            RWini = new IniFiles(prjFileName);
            currentDocument.Picpix = 1;
            currentDocument.SPAddress = RWini.ReadString("INIT", "SPAddress", "16384");


            string temp = "";
            temp = RWini.ReadString("INIT", "SCREENDSIZE", temp);
            string[] value = temp.Split('X');
            if (value.Length >= 2)
            {
                currentDocument.Width = Convert.ToInt32(value[0]);
                currentDocument.Height = Convert.ToInt32(value[1]);
            }
            else
            {
                currentDocument.Width = 600;
                currentDocument.Height = 480;
                

            }


            intWidth = currentDocument.Width;
            intHeight = currentDocument.Height;




            StringCollection SetartPageList = new StringCollection();  // 中间变量
            m_taskList.dgvPictureList.Rows.Clear();
            m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(dgvPictureList_SelectionChanged);

            RWini.ReadSection("IMG", SetartPageList);
            temp = "";
            for (int i = 0; i < SetartPageList.Count; i++)
            {
                {

                    temp = RWini.ReadString("IMG", SetartPageList[i], temp);

                    // Cell 1 holds the combined name, so a later SaveConfigtft writes "0_Main" as
                    // the IMG value and saves TFT\0_Main.tft.
                    temp = SetartPageList[i] + "_" + temp; 

                    m_taskList.dgvPictureList.Rows.Add(1);
                    m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.Rows.Count - 1].Cells[0].Value = SetartPageList[i];
                    m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.Rows.Count - 1].Cells[1].Value = temp;
                    currentDocument.PicList.Add(SetartPageList[i] + " |" + temp);
                    if (System.IO.File.Exists(filepath + "\\TFT\\" + temp + ".tft"))
                    {
                        try
                        {
                            tempDocument = DocumentManager.Load(filepath + "\\TFT\\" + temp + ".tft");

                        }
                        catch
                        {
                            MessageBox.Show("Error");
                            tempDocument = new Document();

                        }

                    }
                    else
                    {
                        tempDocument = new Document();

                    }



                    tempDocument.filename = "";
                    tempDocument.FilePath = filepath;
                    tempDocument.Width = currentDocument.Width;
                    tempDocument.Height = currentDocument.Height;
                    m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.Rows.Count - 1].Cells[2].Value = tempDocument;


                }
            }
            m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
            if (m_taskList.dgvPictureList.RowCount > 0)
                m_taskList.dgvPictureList.CurrentCell = m_taskList.dgvPictureList.Rows[0].Cells[1];
            oldRow = -1;
            dgvPictureList_SelectionChanged(null, null);

        }

        private void currentDocument_ClickObjectChanged(object sender, EventArgs e)
        {
            // Handler that only shows a fixed test message.
            MessageBox.Show("Click Test");

        }

        // 关闭变量窗口
        public void CloseVarFrm()
        {
            
            // Clearing Parent takes the property panel out of the form without disposing it.
            Area_Panel.Parent = null;
            if (Frm_Property != null)
            {
                // Each editor window is closed only if it is open, and its field is set to null,
                // so later checks can tell it is gone and a second call does nothing to it.
                Frm_Property.Close();
                Frm_Property = null;
            }
            if (FFrm != null)
            {
                FFrm.Close();
                FFrm = null;
            }
            if (FICOFrom != null)
            {
                FICOFrom.Close();
                FICOFrom = null;
            }
            if (FAnim_DisICO != null)
            {
                FAnim_DisICO.Close();
                FAnim_DisICO =null;
            }

            if (Ffrm_SliderSet != null)
            {
                Ffrm_SliderSet.Close();
                Ffrm_SliderSet = null;
            }

            if (Ffrm_ArtTextSet != null)
            {
                Ffrm_ArtTextSet.Close();
                Ffrm_ArtTextSet = null;
            }
            if (Ffrm_ImgAnimate != null)
            {
                Ffrm_ImgAnimate.Close();
                Ffrm_ImgAnimate = null;

            }
            


            // Bindings are removed from the description box first, and only then is its text
            // blanked.
            ClearBindings(m_Design.ED_Desc);
            m_Design.ED_Desc.Text = "";

        }
        #endregion


    }
}
