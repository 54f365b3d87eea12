/*
 * Defines two internal enums: a None/All selection and a Forward/Reverse direction.
 */
using System.Windows.Forms;

namespace SelbeZo.XYInput
{
    enum Selection
    {
        None,
        All,
    }

    enum Direction
    {
        Forward,
        Reverse,
    }
}
