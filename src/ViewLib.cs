using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Outlook;

namespace IxteTix
{
	[StandardModule]
	public sealed class ViewLib
	{
		public static void ClearView(TableView view)
		{
			// if attempting to remove non-existing 'Mileage' column, it 'deletes' the desired entire column!
			view.ViewFields.Add("Mileage");
			// clear everything but first 'Icon' column
			for (int index = checked(view.ViewFields.Count - 1); index >= 1; index = checked(index + -1))
			{
				view.ViewFields.Remove(index);
			}
			view.SortFields.RemoveAll();
			view.GroupByFields.RemoveAll();
		}
	}

}
