/*
 * Reacts to selection changes on the template drawing surface, and opens and closes projects in
 * the designer. When one rectangle is selected, its bounds feed the X/Y/W/H spinners. A property
 * window picked by the rectangle's f13Type is then created, docked in dockPanel1 and given the
 * X/Y/W/H panel as a child. Opening takes a .hmi path, requires HMI_Designer.tft in the same
 * folder and loads it through DocumentManager. DoOpenDocument then builds new DocumentArea editors
 * and shows the docked tool windows, and ReadConfigtft runs after that. Every open path first goes
 * through CloseDocument, which empties the picture list with its selection handler detached and
 * hides the tool windows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelbeZo.ConfigInput;
using SelbeZo.Core;
using SelbeZo.IO;
using SelbeZo.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace SelbeZo.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        /// <summary>
        /// Runs when the template editor's selection changes and rebuilds the property UI from the
        /// current Items selection each time. It has three outcomes: nothing selected, exactly one
        /// object selected, or several objects selected.
        /// </summary>
        public void TempDocument_SelectedObjectChanged(object sender, EventArgs e)
        {
            // Cleared on every selection change, before any branch is taken, so the target flag
            // from a previous selection never carries over to the next one.
            this.tempeditor.drawArea1.IsSetTarget = false;
            // The null check covers the case where ims was never created; an ims that exists but
            // is hidden is left as it is.
            if ((this.ims != null) && this.ims.Visible)
            {
                this.ims.Close();
            }
            // Disabled up front, and only the single-object branch turns it back on. With zero or
            // several objects selected, the property group stays disabled.
            this.m_Btnproperty.groupBox1.Enabled = false;
            // Empty selection: the current rectangle and the first-selected object are forgotten,
            // and the position spinners are locked.
            if (this.tempeditor.Document.Items.SelectionCount == 0)
            {
                this.currRectangle = null;
                this.tempeditor.Document.FristSelection = null;
                this.numericUpDown5.Enabled = false;
                this.numericUpDown6.Enabled = false;
                this.numericUpDown7.Enabled = false;
                this.numericUpDown8.Enabled = false;
                // ClearBindings on numericUpDown3, 4 and 9 detaches them from the previously
                // selected object, so edits in them no longer reach it.
                ClearBindings(this.numericUpDown3);
                ClearBindings(this.numericUpDown4);
                ClearBindings(this.numericUpDown9);
                this.CloseVarFrm();
                // Both boxes start unchecked, so the next single selection begins from a cleared
                // state until it sets them from its own configObject.
                this.checkBox1.Checked = false;
                this.checkBox2.Checked = false;
                // Both tool windows are repainted after the selection is emptied.
                this.m_Btnproperty.Refresh();
                this.m_taskList.Refresh();
            }
            else
            {
                // FristSelection is set only while it is null. When objects are added to an
                // existing selection it keeps the object chosen first, and only the
                // empty-selection branch resets it.
                if (this.tempeditor.Document.FristSelection == null)
                {
                    this.tempeditor.Document.FristSelection = (DrawObject) this.tempeditor.Document.Items.GetSelectedObject(0);
                }
                // Copies the selection into an array sized by SelectionCount and filled through
                // GetSelectedObject for indexes 0 to SelectionCount-1.
                object[] objArray = new object[this.tempeditor.Document.Items.SelectionCount];
                for (int i = 0; i < this.tempeditor.Document.Items.SelectionCount; i++)
                {
                    objArray[i] = this.tempeditor.Document.Items.GetSelectedObject(i);
                }
                // Reset before deciding. It is set again only when the single selected object is a
                // DrawRectangle, so other shapes and multi-selections leave it null.
                this.currRectangle = null;
                if (objArray.Length == 1)
                {
                    // A single object of any kind enables the property group; only DrawRectangle
                    // objects go on to get the spinners and a property window.
                    this.m_Btnproperty.groupBox1.Enabled = true;
                    if (objArray[0] is SelbeZo.Objects.DrawRectangle)
                    {
                        this.currRectangle = (SelbeZo.Objects.DrawRectangle) objArray[0];
                        // 鼠标、方向键改了区域之后 X/Y/W/H 跟着更新
                        this.tempeditor.drawArea1.MouseUp -= new MouseEventHandler(this.drawArea1_AreaFollow);
                        // Each handler is removed before it is added, so it stays attached exactly
                        // once even though this runs on every rectangle selection. Removing a
                        // delegate that is not attached does nothing.
                        this.tempeditor.drawArea1.MouseUp += new MouseEventHandler(this.drawArea1_AreaFollow);
                        this.tempeditor.drawArea1.KeyUp -= new KeyEventHandler(this.drawArea1_AreaFollow);
                        this.tempeditor.drawArea1.KeyUp += new KeyEventHandler(this.drawArea1_AreaFollow);
                        // Exceptions here are swallowed: for example, a configObject that is not
                        // an InputBase, or a value outside a spinner's Minimum..Maximum, since
                        // NumericUpDown.Value throws ArgumentOutOfRangeException. The rest of the
                        // block is skipped, but the spinners below are still enabled.
                        try
                        {
                            this.m_Btnproperty.o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                            // An f13Type below 100 covers cases 1 to 10 of the switch below. Those
                            // read Keying and IVRing from an InputBase config into the two check
                            // boxes, and use the taller 110-pixel panel.
                            if (((SelbeZo.Objects.DrawRectangle) objArray[0]).f13Type < 100)
                            {
                                this.checkBox1.Visible = true;
                                this.checkBox1.Checked = ((InputBase) ((SelbeZo.Objects.DrawRectangle) objArray[0]).configObject).Keying;
                                // The CheckedChanged handlers are called by hand with null
                                // arguments, so their work runs even when setting Checked did not
                                // change the value and raised no event.
                                this.checkBox1_CheckedChanged_1(null, null);
                                this.checkBox2.Checked = ((InputBase) ((SelbeZo.Objects.DrawRectangle) objArray[0]).configObject).IVRing;
                                this.checkBox2_CheckedChanged_1(null, null);
                                this.Area_Panel.Height = 110;
                            }
                            else
                            {
                                // Types 100 and above use the 58-pixel panel and hide checkBox1;
                                // checkBox2's visibility is not changed on this path.
                                this.Area_Panel.Height = 58;
                                this.checkBox1.Visible = false;
                            }
                            this.Area_Panel.Dock = DockStyle.Top;
                            this.Area_Panel.Visible = true;
                            // Spinners 5 to 8 take the rectangle's X, Y, Width and Height, the
                            // same four values the AreaFollow handlers refresh after a mouse-up or
                            // key-up.
                            this.numericUpDown5.Value = this.currRectangle.Rectangle.X;
                            this.numericUpDown6.Value = this.currRectangle.Rectangle.Y;
                            this.numericUpDown7.Value = this.currRectangle.Rectangle.Width;
                            this.numericUpDown8.Value = this.currRectangle.Rectangle.Height;
                        }
                        catch
                        {
                        }
                        // Enabled after the try, so the spinners are usable even when a step
                        // inside it failed.
                        this.numericUpDown5.Enabled = true;
                        this.numericUpDown6.Enabled = true;
                        this.numericUpDown7.Enabled = true;
                        this.numericUpDown8.Enabled = true;
                        // Picks the property window by f13Type. Each case builds its window only
                        // while Frm_Property is null, so a window that is already open is kept and
                        // is not pointed at the new rectangle. Values with no case build nothing.
                        switch (((SelbeZo.Objects.DrawRectangle) objArray[0]).f13Type)
                        {
                            case 1:
                                if (this.Frm_Property == null)
                                {
                                    // Each case hands the window the rectangle as o, the area text
                                    // and FDocSpace = this, then Show(dockPanel1) docks it. Cases
                                    // 1 to 10 write Touch_area as X,Y,Right,Bottom: a rectangle at
                                    // (10,20) sized 100x50 gives "10,20,110,70".
                                    this.Frm_Property = new frm_VarInput();
                                    ((frm_VarInput) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_VarInput) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_VarInput) this.Frm_Property).FDocSpace = this;
                                    ((frm_VarInput) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 2:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_PopMenu();
                                    ((frm_PopMenu) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_PopMenu) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_PopMenu) this.Frm_Property).FDocSpace = this;
                                    ((frm_PopMenu) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 3:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_IncAdjust();
                                    ((frm_IncAdjust) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_IncAdjust) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_IncAdjust) this.Frm_Property).FDocSpace = this;
                                    ((frm_IncAdjust) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 4:
                            {
                                // Holds the raw Adj_Mode byte and one nibble at a time; both are
                                // used only when a new drag window is built.
                                byte adjMode = 0;
                                byte nibble = 0;
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_DragManager();
                                    ((frm_DragManager) this.Frm_Property).comboBox2.SelectedIndex = 0;
                                    ((frm_DragManager) this.Frm_Property).comboBox1.SelectedIndex = 0;
                                    ((frm_DragManager) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    // A rectangle with no config gets a new DragManager stored on
                                    // the rectangle itself, so Adj_Mode can be read.
                                    if (((frm_DragManager) this.Frm_Property).o.configObject == null)
                                    {
                                        ((frm_DragManager) this.Frm_Property).o.configObject = new DragManager();
                                    }
                                    adjMode = ((DragManager) ((frm_DragManager) this.Frm_Property).o.configObject).Adj_Mode;
                                    // The high nibble selects comboBox1 and the low nibble selects
                                    // comboBox2. For Adj_Mode 0x21, 0x21 >> 4 = 2 goes to
                                    // comboBox1. (byte)(0x21 << 4) = 0x10, and 0x10 >> 4 = 1 goes
                                    // to comboBox2. A nibble above 2 leaves index 0.
                                    nibble = (byte) (adjMode >> 4);
                                    if (nibble <= 2)
                                    {
                                        ((frm_DragManager) this.Frm_Property).comboBox1.SelectedIndex = nibble;
                                    }
                                    // The cast to byte drops the bits shifted past the low byte,
                                    // which removes the high nibble. The shift right then brings
                                    // the low nibble back to 0..15.
                                    nibble = (byte) (adjMode << 4);
                                    nibble >>= 4;
                                    if (nibble <= 2)
                                    {
                                        ((frm_DragManager) this.Frm_Property).comboBox2.SelectedIndex = nibble;
                                    }
                                    ((frm_DragManager) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_DragManager) this.Frm_Property).FDocSpace = this;
                                    ((frm_DragManager) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;
                            }
                            case 5:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_RTCInput();
                                    ((frm_RTCInput) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_RTCInput) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_RTCInput) this.Frm_Property).FDocSpace = this;
                                    ((frm_RTCInput) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            // Cases 6 and 7 share frm_TouchReturn. They differ in the BaseTouch
                            // flag written to the rectangle's KeyCodeReturn config (true for 6,
                            // false for 7), and case 6 also sets the window title. Both casts
                            // assume the config is a KeyCodeReturn.
                            case 6:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_TouchReturn();
                                    ((frm_TouchReturn) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_TouchReturn) this.Frm_Property).Text = "基础触控";
                                    ((frm_TouchReturn) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_TouchReturn) this.Frm_Property).FDocSpace = this;
                                    ((KeyCodeReturn) ((frm_TouchReturn) this.Frm_Property).o.configObject).BaseTouch = true;
                                    ((frm_TouchReturn) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 7:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_TouchReturn();
                                    ((frm_TouchReturn) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_TouchReturn) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((KeyCodeReturn) ((frm_TouchReturn) this.Frm_Property).o.configObject).BaseTouch = false;
                                    ((frm_TouchReturn) this.Frm_Property).FDocSpace = this;
                                    ((frm_TouchReturn) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 8:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_TextInput();
                                    ((frm_TextInput) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_TextInput) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_TextInput) this.Frm_Property).FDocSpace = this;
                                    ((frm_TextInput) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 9:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_GBKInput();
                                    ((frm_GBKInput) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_GBKInput) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_GBKInput) this.Frm_Property).FDocSpace = this;
                                    ((frm_GBKInput) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 10:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_ParamConfig();
                                    ((frm_ParamConfig) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_ParamConfig) this.Frm_Property).Touch_area.Text = string.Concat(new object[] { this.currRectangle.Rectangle.X, ",", this.currRectangle.Rectangle.Y, ",", this.currRectangle.Rectangle.Right, ",", this.currRectangle.Rectangle.Bottom });
                                    ((frm_ParamConfig) this.Frm_Property).FDocSpace = this;
                                    ((frm_ParamConfig) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            // Types 100 and above that fill Touch_area write only X,Y, so a
                            // rectangle at (10,20) gives "10,20". Most of these cases pass the
                            // window's com_Datawindow combo to iniComboboxDW before showing it.
                            // 0x65 to 0x75 are 101 to 117.
                            case 100:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new ICOvariable();
                                    ((ICOvariable) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((ICOvariable) this.Frm_Property).Touch_area.Text = this.currRectangle.Rectangle.X + "," + this.currRectangle.Rectangle.Y;
                                    this.iniComboboxDW(((ICOvariable) this.Frm_Property).com_Datawindow);
                                    ((ICOvariable) this.Frm_Property).FDocSpace = this;
                                    ((ICOvariable) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x65:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new Anim_DisICO();
                                    ((Anim_DisICO) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((Anim_DisICO) this.Frm_Property).Touch_area.Text = this.currRectangle.Rectangle.X + "," + this.currRectangle.Rectangle.Y;
                                    ((Anim_DisICO) this.Frm_Property).FDocSpace = this;
                                    ((Anim_DisICO) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x66:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_SliderSet();
                                    ((frm_SliderSet) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    // The slider window's comboBox2 index, as it stands right
                                    // after o is set, picks the axis. At index 0, the start and
                                    // end positions come from Left and Right and numericUpDown4
                                    // from Y: (10,20) sized 100x50 gives 10, 110 and 20. Any other
                                    // index uses Top, Bottom and X: 20, 70 and 10.
                                    if (((frm_SliderSet) this.Frm_Property).comboBox2.SelectedIndex == 0)
                                    {
                                        ((frm_SliderSet) this.Frm_Property).S_ScalePosition.Value = this.currRectangle.Rectangle.Left;
                                        ((frm_SliderSet) this.Frm_Property).E_ScalePosition.Value = this.currRectangle.Rectangle.Right;
                                        ((frm_SliderSet) this.Frm_Property).numericUpDown4.Value = this.currRectangle.Rectangle.Y;
                                    }
                                    else
                                    {
                                        ((frm_SliderSet) this.Frm_Property).S_ScalePosition.Value = this.currRectangle.Rectangle.Top;
                                        ((frm_SliderSet) this.Frm_Property).E_ScalePosition.Value = this.currRectangle.Rectangle.Bottom;
                                        ((frm_SliderSet) this.Frm_Property).numericUpDown4.Value = this.currRectangle.Rectangle.X;
                                    }
                                    this.iniComboboxDW(((frm_SliderSet) this.Frm_Property).com_Datawindow);
                                    ((frm_SliderSet) this.Frm_Property).FDocSpace = this;
                                    ((frm_SliderSet) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x67:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_ArtTextSet();
                                    ((frm_ArtTextSet) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_ArtTextSet) this.Frm_Property).Touch_area.Text = this.currRectangle.Rectangle.X + "," + this.currRectangle.Rectangle.Y;
                                    this.iniComboboxDW(((frm_ArtTextSet) this.Frm_Property).com_Datawindow);
                                    ((frm_ArtTextSet) this.Frm_Property).FDocSpace = this;
                                    ((frm_ArtTextSet) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x68:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_ImgAnimate();
                                    ((frm_ImgAnimate) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_ImgAnimate) this.Frm_Property).com_Datawindow);
                                    ((frm_ImgAnimate) this.Frm_Property).FDocSpace = this;
                                    ((frm_ImgAnimate) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x69:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new Frm_ICONRotate();
                                    ((Frm_ICONRotate) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((Frm_ICONRotate) this.Frm_Property).com_Datawindow);
                                    ((Frm_ICONRotate) this.Frm_Property).Touch_area.Text = this.currRectangle.Rectangle.X + "," + this.currRectangle.Rectangle.Y;
                                    ((Frm_ICONRotate) this.Frm_Property).FDocSpace = this;
                                    ((Frm_ICONRotate) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x6a:
                                if (this.Frm_Property == null)
                                {
                                    // Cases 0x6a, 0x74 and 0x75 fill neither Touch_area nor a
                                    // data-window combo before showing the window.
                                    this.Frm_Property = new frm_DataVar();
                                    ((frm_DataVar) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_DataVar) this.Frm_Property).FDocSpace = this;
                                    ((frm_DataVar) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x6b:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_Textdis();
                                    ((frm_Textdis) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_Textdis) this.Frm_Property).com_Datawindow);
                                    ((frm_Textdis) this.Frm_Property).FDocSpace = this;
                                    ((frm_Textdis) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x6c:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_RTCDIS();
                                    ((frm_RTCDIS) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_RTCDIS) this.Frm_Property).com_Datawindow);
                                    ((frm_RTCDIS) this.Frm_Property).FDocSpace = this;
                                    ((frm_RTCDIS) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x6d:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_Clock_dis();
                                    ((frm_Clock_dis) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_Clock_dis) this.Frm_Property).com_Datawindow);
                                    ((frm_Clock_dis) this.Frm_Property).FDocSpace = this;
                                    ((frm_Clock_dis) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 110:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_ChartDis();
                                    ((frm_ChartDis) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_ChartDis) this.Frm_Property).com_Datawindow);
                                    ((frm_ChartDis) this.Frm_Property).FDocSpace = this;
                                    ((frm_ChartDis) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x6f:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_Listshow();
                                    ((frm_Listshow) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_Listshow) this.Frm_Property).com_Datawindow);
                                    ((frm_Listshow) this.Frm_Property).FDocSpace = this;
                                    ((frm_Listshow) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x70:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_BaseGraphs();
                                    ((frm_BaseGraphs) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_BaseGraphs) this.Frm_Property).com_Datawindow);
                                    ((frm_BaseGraphs) this.Frm_Property).FDocSpace = this;
                                    ((frm_BaseGraphs) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x71:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_BaseApply();
                                    ((frm_BaseApply) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_BaseApply) this.Frm_Property).com_Datawindow);
                                    ((frm_BaseApply) this.Frm_Property).FDocSpace = this;
                                    ((frm_BaseApply) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x72:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_bitIcon();
                                    ((frm_bitIcon) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_bitIcon) this.Frm_Property).com_Datawindow);
                                    ((frm_bitIcon) this.Frm_Property).FDocSpace = this;
                                    ((frm_bitIcon) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x73:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_timeDisplay();
                                    ((frm_timeDisplay) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    this.iniComboboxDW(((frm_timeDisplay) this.Frm_Property).com_Datawindow);
                                    ((frm_timeDisplay) this.Frm_Property).FDocSpace = this;
                                    ((frm_timeDisplay) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x74:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_QRCode();
                                    ((frm_QRCode) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_QRCode) this.Frm_Property).FDocSpace = this;
                                    ((frm_QRCode) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;

                            case 0x75:
                                if (this.Frm_Property == null)
                                {
                                    this.Frm_Property = new frm_ScrTextShow();
                                    ((frm_ScrTextShow) this.Frm_Property).o = (SelbeZo.Objects.DrawRectangle) objArray[0];
                                    ((frm_ScrTextShow) this.Frm_Property).FDocSpace = this;
                                    ((frm_ScrTextShow) this.Frm_Property).Show(this.dockPanel1);
                                }
                                break;
                        }
                        // When a window exists, whether just built or kept from before, the
                        // X/Y/W/H panel is moved into it so the area fields show inside the
                        // property window. Refresh then repaints it with the panel in place.
                        if (this.Frm_Property != null)
                        {
                            this.Area_Panel.Parent = this.Frm_Property;
                            this.Frm_Property.Refresh();
                        }
                        // The template document's PicList is emptied after every single-rectangle
                        // selection, whether or not a window was built.
                        this.tempeditor.Document.PicList.Clear();
                    }
                }
                else
                {
                    // Several objects selected: one set of X/Y/W/H values does not fit more than
                    // one object, so the spinners are locked and currRectangle is cleared. The
                    // property group also stays disabled from the step at the top.
                    this.numericUpDown5.Enabled = false;
                    this.numericUpDown6.Enabled = false;
                    this.numericUpDown7.Enabled = false;
                    this.numericUpDown8.Enabled = false;
                    this.currRectangle = null;
                    this.CloseVarFrm();
                }
            }
        }

        /// <summary>
        /// Builds the editing UI around currentDocument, which the open paths have just set; when
        /// it is null an empty Document is created. Both editors are replaced by new DocumentArea
        /// instances, so no editor from the previous project stays in use.
        /// </summary>
        public void DoOpenDocument()
        {
            if (this.currentDocument == null)
            {
                this.currentDocument = new Document();
            }
            this.currentDocument.ClickObjectChanged += new EventHandler(this.currentDocument_ClickObjectChanged);
            if (this.editor != null)
            {
                this.editor = null;
            }
            this.editor = new DocumentArea();
            if (this.tempeditor != null)
            {
                this.tempeditor = null;
            }
            this.tempeditor = new DocumentArea();
            // oldRow returns to -1, a value no row index takes, on every open path.
            this.oldRow = -1;
            this.editor.drawArea1.ContextMenuStrip = this.contextMenuStrip2;
            // The document is attached first because the size lines below read it through
            // editor.Document.
            this.editor.Document = this.currentDocument;
            this.currentDocument.FilePath = this.filepath;
            // The editor is the page size plus 50 pixels on each axis: an 800x480 document gives
            // an 850x530 editor. intWidth and intHeight keep the page size without the margin.
            this.editor.Size = new Size(this.editor.Document.Width + 50, this.editor.Document.Height + 50);
            this.intWidth = this.editor.Document.Width;
            this.intHeight = this.editor.Document.Height;
            // Globel.CurrDoc is a static that now points at the same Document, so code reading it
            // sees the newly opened project.
            Globel.CurrDoc = this.currentDocument;
            // Each tool window gets FDocSpace before Show, so it already refers back to this
            // control when docked into dockPanel1.
            this.m_taskList.FDocSpace = this;
            this.m_taskList.Show(this.dockPanel1);
            this.m_Design.FDocSpace = this;
            this.m_Design.Show(this.dockPanel1);
            this.m_Btnproperty.FDocSpace = this;
            this.m_Btnproperty.Show(this.dockPanel1);
            // The size handler is called by hand with null arguments to lay out the new editor
            // without waiting for a resize event.
            this.tabPage4_SizeChanged(null, null);
            this.m_Btnproperty.Refresh();
            this.m_taskList.Refresh();
        }

        /// <summary>
        /// Opens the project whose .hmi path is given, with no dialog. The current project is saved
        /// and closed first. The project folder is the directory of CurrHmi and must contain
        /// HMI_Designer.tft.
        /// </summary>
        public void OpenDocument(string CurrHmi)
        {
            if (this.currentDocument != null)
            {
                // Saves before CloseDocument while documentFileName still names the old project,
                // so its edits go to the old file.
                this.SaveConfigtft(this.documentFileName, true);
            }
            this.oldRow = -1;
            // Every path shown in CloseDocument sets its result to true, so the load goes on
            // unless CloseDocument throws.
            if (this.CloseDocument())
            {
                this.filepath = Path.GetDirectoryName(CurrHmi);
                this.OnChangeStatuslabEvent(this.filepath);
                try
                {
                    // Without a layout file the load stops here and no project stays open.
                    if (!File.Exists(this.filepath + @"\HMI_Designer.tft"))
                    {
                        // With no layout file, an empty Document with filename "" is created and
                        // closed at once. The tool windows stay hidden, and the method returns
                        // before documentFileName or the title change.
                        this.currentDocument = new Document();
                        this.currentDocument.filename = "";
                        this.CloseDocument();
                        return;
                    }
                    else
                    {
                        // DD_SET and TFT are created next to the layout file when absent, so after
                        // a successful open the project folder holds both subfolders.
                        if (!Directory.Exists(this.filepath + @"\DD_SET"))
                        {
                            Directory.CreateDirectory(this.filepath + @"\DD_SET");
                        }
                        if (!Directory.Exists(this.filepath + @"\TFT"))
                        {
                            Directory.CreateDirectory(this.filepath + @"\TFT");
                        }
                        // A read-only layout file is made writable before loading; files that are
                        // not read-only keep their attributes.
                        this.SetFileAttributes(this.filepath + @"\HMI_Designer.tft");
                        this.currentDocument = DocumentManager.Load(this.filepath + @"\HMI_Designer.tft");
                    }
                }
                catch (Exception ex)
                {
                    // A failure in folder creation, the attribute change or DocumentManager.Load
                    // shows the exception text. It then leaves the same closed, empty state as a
                    // missing layout file.
                    MessageBox.Show(ex.Message);
                    this.currentDocument = new Document();
                    this.currentDocument.filename = "";
                    this.CloseDocument();
                    return;
                }
                // documentFileName and the UI switch to the new project only after a successful
                // load. ReadConfigtft runs after DoOpenDocument, so it sees the new editors and
                // tool windows.
                this.documentFileName = CurrHmi;
                this.DoOpenDocument();
                this.ReadConfigtft(this.documentFileName);
                // Reading Parent.Text throws NullReferenceException if this control has no parent
                // at this point.
                this.Parent.Text = "HMI_Designer ToolV4.9 工程路径: " + this.filepath;
            }
        }

        /// <summary>
        /// Checks the attribute flags by their text: FileAttributes.ToString() names each flag that
        /// is set, so "ReadOnly" appears when that flag is present. Setting Normal clears every
        /// attribute, not only ReadOnly, so flags such as Hidden or Archive are dropped as well.
        /// </summary>
        private void SetFileAttributes(string aFilePath)
        {
            if ((File.GetAttributes(aFilePath)).ToString().IndexOf("ReadOnly") != -1)
            {
                File.SetAttributes(aFilePath, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// Follows the same save, close and load steps as OpenDocument(string), but takes the path
        /// from an OpenFileDialog. If the user cancels, nothing happens beyond the save already
        /// done.
        /// </summary>
        public void OpenDocument()
        {
            if (this.currentDocument != null)
            {
                this.SaveConfigtft(this.documentFileName, true);
            }
            OpenFileDialog dialog = new OpenFileDialog();
            // Only .hmi files are offered. The folder of the chosen file must hold
            // HMI_Designer.tft, or the open stops and no project stays open.
            dialog.Filter = "文件 HMI_Designer (*.hmi)|*.hmi";
            dialog.InitialDirectory = this.filepath;
            dialog.InitialDirectory = Application.StartupPath + @"\Documents";
            // The using block disposes the dialog when it ends, including on the early returns
            // inside it.
            using (dialog)
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.oldRow = -1;
                // The old project is closed before the new folder is checked, so a folder without
                // HMI_Designer.tft leaves nothing open.
                if (this.CloseDocument())
                {
                    this.filepath = Path.GetDirectoryName(dialog.FileName);
                    this.OnChangeStatuslabEvent(this.filepath);
                    try
                    {
                        if (!File.Exists(this.filepath + @"\HMI_Designer.tft"))
                        {
                            this.currentDocument = new Document();
                            this.currentDocument.filename = "";
                            this.CloseDocument();
                            return;
                        }
                        if (!Directory.Exists(this.filepath + @"\DD_SET"))
                        {
                            Directory.CreateDirectory(this.filepath + @"\DD_SET");
                        }
                        if (!Directory.Exists(this.filepath + @"\TFT"))
                        {
                            Directory.CreateDirectory(this.filepath + @"\TFT");
                        }
                        this.SetFileAttributes(this.filepath + @"\HMI_Designer.tft");
                        this.currentDocument = DocumentManager.Load(this.filepath + @"\HMI_Designer.tft");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        this.currentDocument = new Document();
                        this.currentDocument.filename = "";
                        this.CloseDocument();
                        return;
                    }
                    // The chosen .hmi path becomes documentFileName, which the next open passes to
                    // SaveConfigtft.
                    this.documentFileName = dialog.FileName;
                    this.DoOpenDocument();
                    this.ReadConfigtft(this.documentFileName);
                    this.Parent.Text = "HMI_Designer Tools  工程路径: " + this.filepath;
                }
            }
        }

        /// <summary>
        /// Moves the designer to another project folder given directly. Unlike the other open
        /// paths, it neither saves first nor requires HMI_Designer.tft. A missing or unreadable
        /// layout gives an empty Document and the open continues, and DD_SET and TFT are not
        /// created.
        /// </summary>
        private void OpenDocument_As(string NewFilepath)
        {
            this.oldRow = -1;
            if (this.CloseDocument())
            {
                this.filepath = NewFilepath;
                try
                {
                    if (File.Exists(this.filepath + @"\HMI_Designer.tft"))
                    {
                        this.currentDocument = DocumentManager.Load(this.filepath + @"\HMI_Designer.tft");
                    }
                    else
                    {
                        this.currentDocument = new Document();
                        this.currentDocument.filename = "";
                    }
                }
                catch
                {
                    this.currentDocument = new Document();
                    this.currentDocument.filename = "";
                }
                // The .hmi name is built from the folder, so it is NewFilepath\HMI_Designer.hmi
                // whether or not that file exists. Only this path calls ReadConfigtft with the
                // extra true argument.
                this.documentFileName = this.filepath + @"\HMI_Designer.hmi";
                this.DoOpenDocument();
                this.ReadConfigtft(this.documentFileName, true);
                this.Parent.Text = "HMI_Designer Tools  工程路径: " + this.filepath;
            }
        }

        /// <summary>
        /// Tears down the current project view. Every path through it sets closed to true, and the
        /// tool windows are hidden and ReadNPrj runs whether or not a document was loaded or an
        /// error was caught.
        /// </summary>
        public bool CloseDocument()
        {
            bool closed;
            try
            {
                // The grid's selection handler is detached while rows are cleared, so removing
                // rows raises no SelectionChanged into dgvPictureList_SelectionChanged. It is
                // attached again afterwards.
                this.m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(this.dgvPictureList_SelectionChanged);
                if (this.currentDocument != null)
                {
                    this.DoCloseDocument();
                    // Rows are cleared only when a document existed; DoCloseDocument runs in both
                    // branches.
                    this.m_taskList.dgvPictureList.Rows.Clear();
                    closed = true;
                }
                else
                {
                    this.DoCloseDocument();
                    closed = true;
                }
                this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(this.dgvPictureList_SelectionChanged);
            }
            catch
            {
                // A caught error still counts as closed. The handler is attached again here too,
                // so the grid keeps reacting to selection afterwards.
                closed = true;
                this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(this.dgvPictureList_SelectionChanged);
            }
            // Hides the three windows that DoOpenDocument shows; the next successful open shows
            // them again.
            this.m_Btnproperty.Hide();
            this.m_taskList.Hide();
            this.m_Design.Hide();
            this.ReadNPrj();
            return closed;
        }
    }
}
