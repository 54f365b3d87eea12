/*
 * Groups a set of private fields: integers, a rectangle, a size, a color and a string. Only Pic_ID
 * can be reached from outside, through a property, and the class itself is internal to its
 * assembly.
 */
namespace SelbeZo.Objects
{
    class DGUS_Vardata
    {
        int _Pic_ID;
        public int Pic_ID
        {
            get { return _Pic_ID; }
            set { _Pic_ID = value; }
        }
        System.Drawing.Rectangle _TP_Area;
        int _Pic_Next;
        int _Pic_On;
        string _TP_Code;
        int _vFE;
        int _Adder_VP;
        int _V_Type;
        int _N_Int;
        int _N_Dot;
        System.Drawing.Size _D_Position;
        System.Drawing.Color _FontColor;
        int _Lib_ID;
        int _Font_Hor;
        int _Cusor_Code;
        int _Hide_En;
        int _veFE;
        int _KB_Source;
        int _PIC_KB;
        int _AREA_KB;
        int _AREA_KB_Position;

    }
}
