/*
 * Static input checks used by settings panels such as UploadPLCProgramCommandUC. Each private
 * check shows an error through CenterParentMsgBox with the given control as parent and returns
 * false at its first failure. The public methods chain these checks in a fixed order and stop at
 * the first false, so each call shows at most one message. Path checks add an ASCII-only rule
 * unless the language equals ResourcesJPN.lngJapanese, and title and comment checks count lines,
 * then bytes after escaping. ValidateIPAddress shows nothing and only returns the result.
 */
using USBAutorunDefinitionFileCreationTool.Properties;
using ResourcesJPN = USBAutorunDefinitionFileCreationTool.Properties.Resources;
using System.Windows.Forms;
using System.Text;
using System;

using System.Collections.Generic;
using System.IO;

namespace USBAutorunGenerationTool
{
    /// <summary>
    /// バリデーション用クラス。主に各工程個別作成 Form のバリデーションに使われます。
    /// </summary>
    public static class Validator
    {
        #region Private

        #region 制御コード以外の文字チェック（文字列はあらかじめTrimすること）

        /// <summary>
        /// 制御コード以外の文字がないかチェックします。
        /// </summary>
        /// <param name="str">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
        static bool ValidateAsciiChar(string str, Control control){
			// 使ってはいけない制御文字列
            char[] control_str = new char[] {'/', ',', ';', ':', '*', '?', '<', '>', '|'};

            // Each character must be printable ASCII, codes 32 to 126, and not one of the listed
            // characters. Backslash and '.' stay allowed, so dir\file.pac passes while a:b fails
            // at ':'. An empty string passes, leaving blanks to ValidateBlank.
            for( int i=0; i<str.Length; i++ ){
                // 制御文字はNG
                int ascii = (int)str[i];
                if( 32 > ascii || ascii > 126 ){
                    CenterParentMsgBox.Show( control, ResourcesJPN.Err1,
                        ResourcesJPN.USBAutorunGenerationTool, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                        MessageBoxDefaultButton.Button1 );
                    return false;
                }
                // 使ってはいけない制御文字のチェック
                foreach( char ctr_char in control_str ){
                    if( str[i] == ctr_char ){
                        CenterParentMsgBox.Show( control, ResourcesJPN.Err1,
                            ResourcesJPN.USBAutorunGenerationTool, 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                            MessageBoxDefaultButton.Button1 );
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Blankチェック（文字列はあらかじめTrimすること）

        /// <summary>
        /// Blank（empty）をチェックします。
        /// </summary>
        /// <param name="target">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
        static bool ValidateBlank( string target, Control control ){
            // Only the exact empty string fails. Whitespace is not removed here, so callers trim
            // first, and a null target does not equal "" and passes.
            if( target == "" ){
                CenterParentMsgBox.Show( control, ResourcesJPN.Err2,
                    ResourcesJPN.USBAutorunGenerationTool, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                    MessageBoxDefaultButton.Button1 );
                return false;
            }
            return true;
        }

        #endregion

        #region "\"の複数チェック（文字列はあらかじめTrimすること）

        /// <summary>
        /// '\' が連続していないこと、文字列の前後にないことを確認します。
        /// </summary>
        /// <param name="target">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
        static bool ValidateMultipleBackSlash( string target, Control control ){
            // "\"で文字列を分割
            string[] splittedStr = target.Split(new char[]{'\\'});

            // サイズが２未満のものは OK
            if( splittedStr.Length < 2 ){ return true; }

            // どの要素にも "" が入っていない事。"" が入っていると "\"が連続するか前後に存在する事となる
            for( int i=0; i<splittedStr.Length; i++ ){
                // An empty element marks a leading, trailing or doubled backslash: \a splits to ""
                // and a, and a\\b splits to a, "" and b. A string without backslashes yields one
                // element and already passed, including the empty string.
                if( splittedStr[i] == "" ){
                    CenterParentMsgBox.Show( control, ResourcesJPN.Err3,
                        ResourcesJPN.USBAutorunGenerationTool, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                        MessageBoxDefaultButton.Button1 );
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 長さチェック（文字列はあらかじめTrimすること）

        /// <summary>
        /// 文字列の長さ（バイト数）をチェックします。
        /// </summary>
        /// <param name="target">検査対象文字列</param>
        /// <param name="byteCount">文字列の最大文字バイト数</param>
        /// <param name="encode">文字列のエンコード</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
        static bool ValidateCharacterCount(string target, int byteCount, Encoding encode, Control control ){

            // The text is encoded as UTF-8 and converted into the target encoding, and that byte
            // length is compared with the limit. With UTF-8 as target, ab plus one kana character
            // counts 2 + 3 = 5 bytes. Err4 is formatted with the limit.
            if( Encoding.Convert( Encoding.UTF8, encode, Encoding.UTF8.GetBytes( target )).Length > byteCount  ){
                CenterParentMsgBox.Show( control, String.Format( ResourcesJPN.Err4, byteCount.ToString() ),
                    ResourcesJPN.USBAutorunGenerationTool, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                    MessageBoxDefaultButton.Button1 );
                return false;
            }
            return true;
        }

        #endregion

        #region 行数チェック（文字列はあらかじめTrimすること）

        /// <summary>
        /// 文字列のの行数をチェックします。
        /// </summary>
        /// <param name="target">検査対象文字列</param>
        /// <param name="validNumberOfLines">有効な行数</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
        static bool ValidateNumberOfLines( string target, int validNumberOfLines, Control control ){
            // Lines are counted by splitting on Environment.NewLine, so n separators give n + 1
            // lines. A trailing newline therefore adds an empty last line: a, newline, b counts 2,
            // and a trailing newline after b makes it 3.
            string[] splittedStr = target.Split( new string[]{Environment.NewLine}, StringSplitOptions.None );
            if( splittedStr.Length > validNumberOfLines ){
                CenterParentMsgBox.Show( control, String.Format( ResourcesJPN.Err5, 
                    validNumberOfLines.ToString()),
                    ResourcesJPN.USBAutorunGenerationTool, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                    MessageBoxDefaultButton.Button1 );
                return false;
            }
            return true;
        }

        #endregion

        #region 拡張子チェック（文字列はあらかじめTrimすること）

        /// <summary>
        /// 拡張子チェックを行います。
        /// </summary>
        /// <param name="target">検査対象文字列</param>
        /// <param name="extension">拡張子</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
        static bool ValidateExtensionHMI( string target, List<string> extension, Control control ){
			// Accepts an ending that matches either of the first two list entries, ignoring case
			// under the current culture. The list needs at least two entries, and any further ones
			// are not checked.
			if (!target.EndsWith(extension[0], StringComparison.CurrentCultureIgnoreCase) && !target.EndsWith(extension[1], StringComparison.CurrentCultureIgnoreCase))
			{
				CenterParentMsgBox.Show(control, String.Format(ResourcesJPN.Err10),
					ResourcesJPN.USBAutorunGenerationTool,
					MessageBoxButtons.OK, MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
				return false;
			}
            return true;
        }

		static bool ValidateExtensionPLC(string target, string extension, Control control)
		{
			// Single-extension form; the message names the expected extension.
			if (!target.EndsWith(extension, StringComparison.CurrentCultureIgnoreCase))
			{
				CenterParentMsgBox.Show(control, String.Format(ResourcesJPN.Err6,
					extension),
					ResourcesJPN.USBAutorunGenerationTool,
					MessageBoxButtons.OK, MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}

        #endregion

        #region ファイル名部分のチェック

        /// <summary>
        /// ファイル名の入力があるかのチェックを行います。
        /// </summary>
        /// <param name="target">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
		static bool ValidateFileName(string target, Control control)
		{
			// Catches paths whose name part is empty, such as dir\.pac, which pass the extension
			// check.
			if (Path.GetFileNameWithoutExtension(target) == "")
			{
				CenterParentMsgBox.Show(control, ResourcesJPN.Err9,
						ResourcesJPN.USBAutorunGenerationTool,
						MessageBoxButtons.OK, MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);

				return false;
			}
			return true;
		}
        #endregion

        #endregion

        #region Public

		#region Validate optional commands

		/// <summary>
        /// 選択されているすべての任意コマンドが設定済みかを検査します。
        /// </summary>
        /// <param name="num">コマンドチェックリストに登録されているコントロールの数</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
		/// <returns>バリデーションで失敗があればfalseを返す</returns>
        public static bool ValidateVisibleCommands(int num, Command[] commands, Control control)
        {
			// Only the first num entries are checked, so num must not exceed commands.Length, and
			// num 0 returns true. The first entry whose Modified is false stops the loop with
			// Err8.
			for (int i = 0; i < num; i++) 
			{
				if (!commands[i].Modified)
					{
						CenterParentMsgBox.Show(control, ResourcesJPN.Err8,
							ResourcesJPN.USBAutorunGenerationTool,
							MessageBoxButtons.OK, MessageBoxIcon.Hand, 
							MessageBoxDefaultButton.Button1);
						return false;
					}
			}

            return true;
        }

		#endregion



		#region Validate FolderPath string

		/// <summary>
		/// HMIのexeファイルのチェックを行います。
		/// </summary>
		/// <param name="checkstring">検査対象文字列</param>
		/// <param name="control">メッセージボックスの親となるForm</param>
		/// <returns></returns>
		public static bool ValidatePathHMI(string checkstring, List<string> ext, Control control, string language)
		{
			// 日本語以外の環境では、ASCII以外の文字はNG
			if (language != ResourcesJPN.lngJapanese)
			{
				// Only for non-Japanese languages; in Japanese the remaining checks still run but
				// characters are not restricted.
				if (!ValidateAsciiChar(checkstring, control))
				{
					return false;
				}
			}

			if (!ValidateBlank(checkstring, control))
			{
				return false;
			}

			if (!ValidateMultipleBackSlash(checkstring, control))
			{
				return false;
			}

			if (!ValidateExtensionHMI(checkstring, ext, control))
			{
				return false;
			}

			// The GLOBAL.MaxPathChars limit is applied to UTF-8 bytes, not characters.
			if (!ValidateCharacterCount(checkstring, GLOBAL.MaxPathChars, Encoding.UTF8, control))
			{
				return false;
			}

			if (!ValidateFileName(checkstring, control))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// PLCのpacファイルのチェックを行います。
		/// </summary>
		/// <param name="checkstring">検査対象文字列</param>
		/// <param name="control">メッセージボックスの親となるForm</param>
		/// <returns></returns>
		public static bool ValidatePathPLC(string checkstring, string ext, Control control, string language)
		{
			// 日本語以外の環境では、ASCII以外の文字はNG
			if (language != ResourcesJPN.lngJapanese)
			{
				// Same sequence as ValidatePathHMI, differing only in the single-extension check.
				if (!ValidateAsciiChar(checkstring, control))
				{
					return false;
				}
			}

			if (!ValidateBlank(checkstring, control))
			{
				return false;
			}

			if (!ValidateMultipleBackSlash(checkstring, control))
			{
				return false;
			}

			if (!ValidateExtensionPLC(checkstring, ext, control))
			{
				return false;
			}

			if (!ValidateCharacterCount(checkstring, GLOBAL.MaxPathChars, Encoding.UTF8, control))
			{
				return false;
			}

			if (!ValidateFileName(checkstring, control))
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// PLCプログラムフォルダのチェックを行います。
        /// </summary>
        /// <param name="checkstring">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
		public static bool ValidateFolderPath(string checkstring, Control control, string language)
        {
			// 日本語以外の環境では、ASCII以外の文字はNG
			if (language != ResourcesJPN.lngJapanese)
			{
				if( !ValidateAsciiChar(checkstring, control ) ){
					return false;
				}
			}

            // There are no blank, extension or file-name checks here, so an empty folder path
            // passes every step.
            if( !ValidateMultipleBackSlash( checkstring, control ) ){
                return false;
            }

			if (!ValidateCharacterCount(checkstring, GLOBAL.MaxPathChars, Encoding.UTF8, control))
            {
                return false;
            }

            return true;
        }

        //--------------------------------
        // 表示／コメント系
        //--------------------------------
        /// <summary>
        /// 表示内容入力部分のチェックを行います。
        /// </summary>
        /// <param name="checkstring">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
		public static bool ValidateTitle(string checkstring, Encoding encode, Control control)
        {
            // Lines are counted on the raw text, before escaping.
            if( !ValidateNumberOfLines( checkstring, GLOBAL.MaxLines_Title, control ) ){
                return false;
            }

            // The byte limit below is measured on the text returned by GLOBAL.AddEscapeChars
            // rather than on the input.
            checkstring = GLOBAL.AddEscapeChars(checkstring);

			if (!ValidateCharacterCount(checkstring, GLOBAL.MaxTitleChars, encode, control))
			{
				return false;
			}

            return true;
        }

        /// <summary>
        /// コメント部分のチェックを行います。
        /// </summary>
        /// <param name="checkstring">検査対象文字列</param>
        /// <param name="control">メッセージボックスの親となるForm</param>
        /// <returns></returns>
		public static bool ValidateComment(string checkstring, Encoding encode, Control control)
        {
            // Same two steps as ValidateTitle, with the comment limits.
            if( !ValidateNumberOfLines( checkstring, GLOBAL.MaxLines_Comment, control ) ){
                return false;
            }

            checkstring = GLOBAL.AddEscapeChars(checkstring);

			if (!ValidateCharacterCount(checkstring, GLOBAL.MaxCommentChars, encode, control))
			{
				return false;
			}

            return true;
        }
        #endregion

        #endregion

        public static bool ValidateIPAddress(string ipAddressString)
        {
            string[] ipSplitted = ipAddressString.Split(new char[] { '.' });
            if (ipSplitted.Length != 4)
            {
                return false;
            }

            foreach (string str in ipSplitted)
            {
                // The cap of three characters keeps every part within Int16 range, so Parse can
                // fail only on format.
                if (str.Length > 3)
                {
                    return false;
                }

                try
                {
                    Int16 num = Int16.Parse(str);
                    // A part such as -1 parses and is rejected here by the lower bound.
                    if (num < 0 || num > 255)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}
