/*
 * Event-argument types that each name a field by an integer id and carry the data for one kind of
 * notification: the direction and selection when focus is given up, a pressed key code, or the
 * field's text. Every value sits in a plain read-write property with no checks, so whoever raises
 * the event builds an instance with the parameterless constructor and then sets the properties.
 * Only FieldChangedEventArgs is public; the other three are internal to the assembly.
 */
namespace WindLDR.UserControls.IPAddressControlLib
{
	using System;

	/// <summary>
	/// CedeFocusアクション発生時に発行されるイベントのデータ
	/// </summary>
	internal class CedeFocusEventArgs : EventArgs
	{
		/// <summary>
		/// Stays 0 until FieldId is set; no range is checked, so any int is accepted.
		/// </summary>
		private int	_fieldId;
		private Direction _direction;
		private Selection _selection;
	    
		/// <summary>
		/// フィールドID
		/// </summary>
		public int FieldId
		{
			get
			{
				return(_fieldId);
			}
			set
			{
				_fieldId = value;
			}
		}
	    
		/// <summary>
		/// コントロールから出る時のキー入力方向
		/// </summary>
		public Direction Direction
		{
			get
			{
				return(_direction);
			}
			set
			{
				_direction = value;
			}
		}

		/// <summary>
		/// コントロールから出る時のカーソル位置
		/// </summary>
		public Selection Selection
		{
			get
			{
				return(_selection);
			}
			set
			{
				_selection = value;
			}
		}

		/// <summary>
		/// Leaves all three fields at their defaults, so each one must be assigned before the event
		/// is raised.
		/// </summary>
		public CedeFocusEventArgs()
		{
			// 何もしない
		}
	}

	/// <summary>
	/// 特殊キー入力時に発行されるイベントのデータ
	/// </summary>
	internal class SpecialKeyEventArgs : EventArgs
	{
		private int	_fieldId;
		private System.Windows.Forms.Keys _keyCode;

		/// <summary>
		/// フィールドID
		/// </summary>
		public int FieldId
		{
			get
			{
				return(_fieldId);
			}
			set
			{
				_fieldId = value;
			}
		}
	    
		/// <summary>
		/// キー取得キーコード
		/// </summary>
		public System.Windows.Forms.Keys KeyCode
		{
			get
			{
				return(_keyCode);
			}
			set
			{
				_keyCode = value;
			}
		}

		public SpecialKeyEventArgs()
		{
			// 何もしない
		}
	}

	/// <summary>
	/// TextChangedアクション発生時に発行されるイベントのデータ
	/// </summary>
	internal class TextChangedEventArgs : EventArgs
	{
		private int	_fieldId;
		/// <summary>
		/// Null until Text is assigned, so handlers cannot assume a non-null string.
		/// </summary>
		private string _text;

		/// <summary>
		/// フィールドID
		/// </summary>
		public int FieldId
		{
			get
			{
				return(_fieldId);
			}
			set
			{
				_fieldId = value;
			}
		}
        
		/// <summary>
		/// テキストボックスの文字列
		/// </summary>
		public string Text
		{
			get
			{
				return(_text);
			}
			set
			{
				_text = value;
			}
		}
	    
		public TextChangedEventArgs()
		{
			//何もしない
		}
	}


    /// <summary>
    /// ChangedAddressアクション発生時に発行されるイベントのデータ
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Same shape as TextChangedEventArgs, but public and with no declared constructor, so the
        /// implicit parameterless one is used.
        /// </summary>
        private int	fieldId;
        private string text;

        /// <summary>
        /// フィールドID
        /// </summary>
        public int FieldId
        {
            get
            {
                return(fieldId);
            }
            set
            {
                fieldId = value;
            }
        }
        
        /// <summary>
        /// テキストボックスの文字列
        /// </summary>
        public string Text
        {
            get
            {
                return(text);
            }
            set
            {
                text = value;
            }
        }
    }
}
