namespace WindLDR.UserControls.IPAddressControlLib
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// IPアドレスの1フィールド（0～255の数値）
	/// </summary>
	internal class FieldControl : TextBox
	{
		public const int MaxValue = 255;

		private int _fieldId;

		/// <summary>
		/// フォーカスを隣のフィールドへ渡す時に発行されるイベント
		/// </summary>
		public event EventHandler<CedeFocusEventArgs> CedeFocusEvent;

		public FieldControl(int fieldId)
		{
			_fieldId = fieldId;
			BorderStyle = BorderStyle.None;
			MaxLength = 3;
			TextAlign = HorizontalAlignment.Center;
		}

		/// <summary>
		/// '.' hands the focus to the next field and Backspace in an empty field to the previous
		/// one; any other character but a digit is refused.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				e.Handled = true;
				CedeFocus(Direction.Forward, Selection.All);
			}
			else if (e.KeyChar == '\b' && TextLength == 0)
			{
				e.Handled = true;
				CedeFocus(Direction.Reverse, Selection.None);
			}
			else if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		/// <summary>
		/// A value over 255 becomes 255; the third digit typed hands the focus to the next field.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			int value;
			if (int.TryParse(Text, out value) && value > MaxValue)
			{
				Text = MaxValue.ToString();
				return;
			}
			base.OnTextChanged(e);
			if (Focused && TextLength == MaxLength && SelectionStart == MaxLength)
			{
				CedeFocus(Direction.Forward, Selection.All);
			}
		}

		private void CedeFocus(Direction direction, Selection selection)
		{
			if (CedeFocusEvent != null)
			{
				CedeFocusEventArgs args = new CedeFocusEventArgs();
				args.FieldId = _fieldId;
				args.Direction = direction;
				args.Selection = selection;
				CedeFocusEvent(this, args);
			}
		}
	}
}
