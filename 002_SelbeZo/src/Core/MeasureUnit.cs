/*
 * Pairs a unit name with a float scale factor in a COM-visible value type. Code outside the struct
 * cannot change either field after construction.
 */
using System.Runtime.InteropServices;

namespace SelbeZo.Core
{
    [ComVisible(true)]
    public struct MeasureUnit
    {
        private string _name;
        private float _Scale;

        /// <summary>
        /// Private, so outside code gets units from the static properties below, or from
        /// default(MeasureUnit), which has a null name and zero scale.
        /// </summary>
        private MeasureUnit(string name,float scale)
        {
            _name = name;
            _Scale = scale;
        }
        public string Name
        {
            get
            {
                return _name;
            }
            private set
            {
                _name =value;
            }
        }
        public float Scale
        {
            get
            {
                return _Scale;
            }
            private set
            {
                _Scale= value;
            }
        }
        /// <summary>
        /// Each of these getters builds a new value on every call instead of returning a cached
        /// one.
        /// </summary>
        public static MeasureUnit cm
        {
            get
            {
                return new MeasureUnit("cm", 0.39370078f);
            }
        }
        public static MeasureUnit Inch
        {
            get
            {
                return new MeasureUnit("Inch", 660f);
            }
        }
        public static MeasureUnit px
        {
            get
            {
                // px is the only unit here with a scale of exactly 1.
                return new MeasureUnit("px",1f);
            }
        }
    }
}
