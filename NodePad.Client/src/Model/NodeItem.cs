/*
 * Bindable model of one note. The notifying properties mirror those of MemoItemModel, while
 * FileFullName and FlowDocument are plain properties. Each instance starts with its own empty
 * FlowDocument.
 */
using GalaSoft.MvvmLight;
using System.Windows.Documents;

namespace NodePad.Client.Model
{
	public class NodeItem : ViewModelBase
	{
		private string id;

		private string name;

		private string toolTip;

		private int index;

		private bool isSelected;

		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				Set("ID", ref id, value);
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				Set("Name", ref name, value);
			}
		}

		public string ToolTip
		{
			get
			{
				return toolTip;
			}
			set
			{
				Set("ToolTip", ref toolTip, value);
			}
		}

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				Set("Index", ref index, value);
			}
		}

		public bool IsSelected
		{
			get
			{
				return isSelected;
			}
			set
			{
				Set("IsSelected", ref isSelected, value);
			}
		}

		/// <summary>
		/// Full path of the note's .xaml file inside its category folder; RootDialog rewrites it
		/// when a category or note is renamed.
		/// </summary>
		public string FileFullName { get; set; }

		/// <summary>
		/// A new empty document per instance, so notes never share content unless one is assigned.
		/// </summary>
		public FlowDocument FlowDocument { get; set; } = new FlowDocument();
	}
}
