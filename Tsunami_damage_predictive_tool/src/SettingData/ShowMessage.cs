/*
 * Implements ManagementMessage with a ListBox. Set adds or replaces one line per key, Remove
 * deletes that key's line, and OnetimeMessage shows a modal message box instead of a list line.
 * keys must stay index-aligned with listBoxMessage.Items, so both lists change together.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tsunami_damage_predictive_tool.SettingData
{
	/// <summary>
	/// メッセージの一覧を表示する
	/// </summary>
	public partial class ShowMessage : UserControl, ManagementMessage
	{
		//一覧の各行のキー（listBoxMessage.Items と同じ並び）
		private readonly List<object> keys = new List<object>();

		public ShowMessage()
		{
			InitializeComponent();
		}

		public void OnetimeMessage(string message)
		{
			MessageBox.Show(message);
		}

		public void Set(object key, ErrorMessage.MType type, string message)
		{
			// Any type other than Warning is prefixed as an error.
			string text = (type == ErrorMessage.MType.Warning ? "【警告】" : "【エラー】") + message;
			// IndexOf compares with Equals, so equal keys such as boxed enum values find the same
			// line.
			int index = keys.IndexOf(key);
			if (index < 0)
			{
				keys.Add(key);
				listBoxMessage.Items.Add(text);
			}
			else
			{
				listBoxMessage.Items[index] = text;
			}
		}

		public void Remove(object key)
		{
			int index = keys.IndexOf(key);
			if (index >= 0)
			{
				keys.RemoveAt(index);
				listBoxMessage.Items.RemoveAt(index);
			}
		}

		public void AllClear()
		{
			keys.Clear();
			listBoxMessage.Items.Clear();
		}
	}
}
