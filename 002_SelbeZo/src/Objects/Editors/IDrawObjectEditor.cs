/*
 * Declares a COM-visible editor contract with a read-write DrawObject source and a read-write
 * Document.
 */
using SelbeZo.Core;
using SelbeZo.Objects;
using System.Runtime.InteropServices;

namespace SelbeZo.Objects.Editors
{
    [ComVisible(true)]
    public interface IDrawObjectEditor
    {
        DrawObject DrawSource
        {
            get;
            set;
        }

        Document Document
        {
            get;
            set;
        }
    }
}
