/*
 * Hides eleven inherited control properties, such as drag-and-drop, images, colors and tab stop,
 * from the Windows Forms designer for controls that use this designer.
 */
namespace MIDERIX
{
    using System;
    using System.Collections;
    using System.Windows.Forms.Design;

    public class TclControlBoolDesigner : ControlDesigner
    {
        public TclControlBoolDesigner()
        {
        }

        protected override void PostFilterProperties(IDictionary pProperties)
        {
            // Removing a name the dictionary lacks leaves it unchanged without throwing, so this
            // list needs no presence checks.
            pProperties.Remove("AllowDrop");
            pProperties.Remove("BackgroundImage");
            pProperties.Remove("ContextMenu");
            pProperties.Remove("FlatStyle");
            pProperties.Remove("ForeColor");
            pProperties.Remove("ImageIndex");
            pProperties.Remove("ImageList");
            pProperties.Remove("RightToLeft");
            pProperties.Remove("TabStop");
            pProperties.Remove("CausesValidation");
            pProperties.Remove("ImeMode");
            base.PostFilterProperties(pProperties);
            GC.KeepAlive(this);
        }
    }
}
