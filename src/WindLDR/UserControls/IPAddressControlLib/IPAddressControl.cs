namespace WindLDR.UserControls.IPAddressControlLib
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// IPアドレス入力コントロール：4つのフィールドをドットで区切って表示する
	/// </summary>
	public class IPAddressControl : UserControl
	{
		private const int FieldCount = 4;
		private const int DotWidth = 6;

		private FieldControl[] _fields = new FieldControl[FieldCount];
		private Label[] _dots = new Label[FieldCount - 1];

		public IPAddressControl()
		{
			SuspendLayout();
			BorderStyle = BorderStyle.Fixed3D;
			for (int i = 0; i < FieldCount; i++)
			{
				_fields[i] = new FieldControl(i);
				_fields[i].CedeFocusEvent += new EventHandler<CedeFocusEventArgs>(OnCedeFocus);
				Controls.Add(_fields[i]);
				if (i < FieldCount - 1)
				{
					_dots[i] = new Label();
					_dots[i].Text = ".";
					_dots[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
					Controls.Add(_dots[i]);
				}
			}
			ResumeLayout(false);
		}

		/// <summary>
		/// 読み取り専用
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return(_fields[0].ReadOnly);
			}
			set
			{
				foreach (FieldControl field in _fields)
				{
					field.ReadOnly = value;
				}
			}
		}

		/// <summary>
		/// The dotted address: what the four fields hold, joined by dots, so a blank field gives
		/// an address such as "127..0.1". Setting it fills the fields from its dotted parts.
		/// </summary>
		public override string Text
		{
			get
			{
				string[] parts = new string[FieldCount];
				for (int i = 0; i < FieldCount; i++)
				{
					parts[i] = _fields[i].Text;
				}
				return(string.Join(".", parts));
			}
			set
			{
				string[] parts = (value == null) ? new string[0] : value.Split('.');
				for (int i = 0; i < FieldCount; i++)
				{
					_fields[i].Text = (i < parts.Length) ? parts[i].Trim() : "";
				}
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int fieldWidth = (ClientSize.Width - DotWidth * (FieldCount - 1)) / FieldCount;
			int x = 0;
			for (int i = 0; i < FieldCount; i++)
			{
				_fields[i].SetBounds(x, (ClientSize.Height - _fields[i].Height) / 2, fieldWidth, _fields[i].Height);
				x += fieldWidth;
				if (i < FieldCount - 1)
				{
					_dots[i].SetBounds(x, 0, DotWidth, ClientSize.Height);
					x += DotWidth;
				}
			}
		}

		/// <summary>
		/// Moves the focus to the field beside the one that cedes it.
		/// </summary>
		private void OnCedeFocus(object sender, CedeFocusEventArgs e)
		{
			int next = e.FieldId + ((e.Direction == Direction.Forward) ? 1 : -1);
			if (next < 0 || next >= FieldCount)
			{
				return;
			}
			_fields[next].Focus();
			if (e.Selection == Selection.All)
			{
				_fields[next].SelectAll();
			}
			else
			{
				_fields[next].Select(_fields[next].TextLength, 0);
			}
		}
	}
}
