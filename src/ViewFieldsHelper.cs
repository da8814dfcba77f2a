using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;

namespace IxteTix
{
	public class ViewFieldsHelper
	{
		private ViewFields m_fields;
		public ViewFieldsHelper(TableView tableView)
		{
			m_fields = tableView.ViewFields;
		}
		
		public ViewField Add(ref string fieldName)
		{
			return m_fields.Add(fieldName);
		}

		public ViewField Add(ref string fieldName, ref string clmName, int width)
		{
			ViewField viewField = m_fields.Add(fieldName);
			ColumnFormat columnFormat = viewField.ColumnFormat;
			columnFormat.Width = width;
			if (clmName.Length > 0)
			{
				columnFormat.Label = clmName;
			}
			return viewField;
		}

		public ViewField Add(ref string fieldName, int width)
		{
			string clmName = "";
			return Add(ref fieldName, ref clmName, width);
		}
	}
}
