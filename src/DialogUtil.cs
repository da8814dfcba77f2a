using System;
using System.Windows.Forms;

namespace IxteTix
{
    public static class DialogUtil
    {
        public static void PopulateCombo(ComboBox combo, string items, int initialSelection=-1)
        {
            string[] itemArray = null;
            if (StringLib.CSVparse(items, ref itemArray, ';') > 0)
            {
                foreach (string item in itemArray)
                {
                    combo.Items.Add(item);
                }
            }
            else if (StringLib.IsNotBlank(items))
            {
                combo.Items.Add(items);
            }

            if(initialSelection >= 0)
            {
                combo.SelectedItem = itemArray[initialSelection];
            }
        }
        public static void StatusMsg(Label lbl, string msg)
        {
            lbl.Text = msg;
            Application.DoEvents();
        }
    }
}
