/*
 * Static entry points that create and show inspection windows without waiting for them to close:
 * an enumeration grid, an object tree or a property-details view. Empty or null captions and notes
 * leave the window's own text in place.
 */
using Pelrenor.Debugging.Controls.Forms;

namespace Pelrenor.Debugging.Controls.Forms
{
    public static class ShowForm
    {
        public static void EnumData(object objVal)
        {
            EnumData(objVal, string.Empty);
        }
        public static void EnumData(object objVal, string sText)
        {
            frmEnumData frmData = new frmEnumData(objVal);
            if (!string.IsNullOrEmpty(sText))
                frmData.Text = sText;
            frmData.Show();
        }
        public static void ObjectTree(object obj, string sName)
        {
            frmObjectTree.ShowObject(obj, sName);
        }
        /// <summary>
        /// sInvokationAffection fills the window's note box.
        /// </summary>
        public static void PropertyDetails(object obj, string sPropName, string sInvokationAffection)
        {
            frmPropertyDetails frmProp = new frmPropertyDetails(obj, sPropName);
            if (!string.IsNullOrEmpty(sInvokationAffection))
                frmProp.txtInvokeAffection.Text = sInvokationAffection;
            frmProp.Show();
        }
    }
}
