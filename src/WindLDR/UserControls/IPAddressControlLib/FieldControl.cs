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
		/// Backspace in an empty field hands the focus to the previous field.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back && TextLength == 0)
			{
				e.SuppressKeyPress = true;
				CedeFocus(Direction.Reverse, Selection.None);
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// '.' hands the focus to the next field. In an empty or wholly selected field, as right
		/// after a third digit has moved the focus on, it is passed over. Any other character but
		/// a digit is refused.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				e.Handled = true;
				if (SelectionLength < TextLength)
				{
					CedeFocus(Direction.Forward, Selection.All);
				}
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
