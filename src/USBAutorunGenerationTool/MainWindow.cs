/*
 * Main form of a tool that edits an INI-style definition file describing up to five command
 * buttons, plus display options, a language and a comment. All settings live in one IniFileManager
 * instance. RestoreToGUI copies that instance into the controls, SetValues copies the controls
 * back into it, and New and Open replace the instance outright. Command buttons are found through
 * the name pattern btnCommand1 to btnCommand5. Their captions are rebuilt by
 * UpdateCaptionOfButtons whenever commands, language or the enable checkbox change, and both save
 * paths validate the visible commands and the comment before writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Text;
using USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool {
	/// <summary>
	/// Summary description for MainWindow.
	/// </summary>
	public class MainWindow : System.Windows.Forms.Form {
		/// <summary>
		/// Number of command slots and of buttons btnCommand1 to btnCommand5; every loop over
		/// iniFileManager.Commands uses it as the bound, so Commands must hold at least this many
		/// entries and the designer must define a button for each.
		/// </summary>
		private const int NUMBER_OF_COMMAND = 5;

		/// <summary>
		/// Holds every setting being edited; New and Open replace this object rather than clearing
		/// it, so any reference taken earlier goes stale.
		/// </summary>
		private IniFileManager iniFileManager;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblNumberOfCommands;
		private System.Windows.Forms.ComboBox cmbNumberOfCommands;
		private System.Windows.Forms.CheckBox ckbEnableCommands;
		private System.Windows.Forms.CheckBox ckbShowRunAll;
		private System.Windows.Forms.Label lblAccessFolder;
		private System.Windows.Forms.TextBox tbAccessFolder;
		private System.Windows.Forms.Button btnCommand1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.MenuStrip menu;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Button btnCommand2;
		private System.Windows.Forms.Button btnCommand3;
		private System.Windows.Forms.Button btnCommand4;
		private System.Windows.Forms.Button btnCommand5;
		private System.Windows.Forms.Button btnRunAll;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		public MainWindow() {
			this.iniFileManager = new IniFileManager();
			// Runs before any resource lookup so that the menu, captions and combo texts built
			// below come out in the chosen UI culture.
			this.InitCulture();

			//
			// Required for Windows Form Designer support
			// 
			InitializeComponent();

			//
			// Additional Initialization
			//
			this.InitMenu();
			// Setting SelectedIndex in these two methods fires the change handlers, which write
			// the language index and a command count of NUMBER_OF_COMMAND into iniFileManager
			// before RestoreToGUI reads them back.
			this.InitLanguageCombo();
			this.InitNumberOfCommands();
			this.InitCaption();
			this.InitCommonDialog();
			// RestoreToGUI selects combo items by their text, so the combo boxes must already be
			// filled at this point.
			this.RestoreToGUI();
			this.UpdateCaptionOfButtons();
		}

		/// <summary>
		/// カルチャーを言語にあわせてセットする。
		/// </summary>
		private void InitCulture() {
            // The system-derived culture is the starting value, and the registry value only
            // replaces it when IsAOInstalled reports true.
            CultureInfo ci = this.GetSystemCulture();
            if (this.IsAOInstalled()) {
                // AO が最初に Culture を設定していた.
                try {
                    // The companion product's Language value overrides the system-derived culture.
                    // A null or unrecognised value matches no case and keeps the culture from
                    // GetSystemCulture.
                    switch ((string)Microsoft.Win32.Registry.GetValue(GLOBAL.RegKeyName_AO, GLOBAL.RegKeyValue_Language, null)) {
                        case "English":
                            ci = CultureInfo.GetCultureInfo("en-us");
                            break;
                        case "Japanese":
                            ci = CultureInfo.GetCultureInfo("ja-JP");
                            break;
                        case "Chinese":
                            ci = CultureInfo.GetCultureInfo("zh-CN");
                            break;
                    }
                }
                catch {
                    // A failed registry read, or a value that is not a string and fails the cast,
                    // resets the result to the system culture.
                    ci = this.GetSystemCulture();
                }
            }
            // Any failure while assigning the culture is swallowed, leaving the thread's existing
            // UI culture in place.
            try {
                Thread.CurrentThread.CurrentUICulture = ci;
            }
            catch (Exception) {
            }
		}

        /// <summary>
        /// Maps the LCID of the current formatting culture, not the UI culture, to one of three UI
        /// cultures; four LCIDs are listed, two of them both map to zh-CN, and every other LCID
        /// falls back to en-us.
        /// </summary>
        private CultureInfo GetSystemCulture() {
            CultureInfo ci;
            switch (CultureInfo.CurrentCulture.LCID) {
                case 1033:
                    ci = CultureInfo.GetCultureInfo("en-us");
                    break;
                case 1041:
                    ci = CultureInfo.GetCultureInfo("ja-JP");
                    break;
                case 2052:
                    ci = CultureInfo.GetCultureInfo("zh-CN");
                    break;
                case 1028:
                    ci = CultureInfo.GetCultureInfo("zh-CN");
                    break;
                default:
                    ci = CultureInfo.GetCultureInfo("en-us");
                    break;
            }
            return ci;
        }

		/// <summary>
		/// Automation Organizer が Install されているかを調べます。
		/// レジストリのキー： HKEY_LOCAL_MACHINE＼SOFTWARE＼Talvinia＼Automation Organizer＼about＼InstallStaus
		/// が 00、01、10、11 になっているかどうかで調べる。 00 は訪問。 01 通常インストール。
		/// 10 は、V3．60 に上書きしたまま放置している。 11は、V3．60を削除放置、または未インストール
		/// </summary>
		/// <returns></returns>
		private bool IsAOInstalled() {
			int installStatus;
			try {
				// A missing value makes int.Parse throw, and non-numeric or non-string data throws
				// too, so each ends in the catch and returns false. Otherwise only the last
				// decimal digit counts: "01" and "11" both give 1 and true, while "00" and "10"
				// give 0 and false.
				installStatus = int.Parse((string)Microsoft.Win32.Registry.GetValue(GLOBAL.RegKeyName_AO, GLOBAL.RegKeyValue_InstallStatus, null));
				installStatus %= 10;
				switch (installStatus) {
					case 0:
						return false;
					case 1:
						return true;
					default:
						return false;
				}
			}
			catch {
				return false;
			}
		}

		/// <summary>
		/// メニューの初期化を行ないます。
		/// </summary>
		private void InitMenu() {
			// File and Help are top-level items whose dropdowns are ContextMenuStrip instances
			// built here at run time from localized resource text and icons.
			ToolStripMenuItem File = new ToolStripMenuItem(Resources.menuFile);
			ToolStripMenuItem Help = new ToolStripMenuItem(Resources.menuHelp);
			ContextMenuStrip FileMenu = new ContextMenuStrip(); 
			FileMenu.Items.Add( Resources.menuNew , Resources.new_16 );
			FileMenu.Items.Add( Resources.menuOpen , Resources.open_16 );
			FileMenu.Items.Add( new ToolStripSeparator() );
			FileMenu.Items.Add( Resources.menuSave , Resources.save_16 );
			FileMenu.Items.Add( Resources.menuSaveAs , Resources.saveas_16 );
			FileMenu.Items.Add( new ToolStripSeparator() );
			FileMenu.Items.Add( Resources.menuExit , Resources.exit_16 );

			// Handlers are attached by position, with indices 2 and 5 being the separators, so
			// inserting or reordering items above means renumbering these lines.
			FileMenu.Items[0].Click += new EventHandler(FileNew_Click);
			FileMenu.Items[1].Click += new EventHandler(FileOpen_Click);
			FileMenu.Items[3].Click += new EventHandler(FileSave_Click);
			FileMenu.Items[4].Click += new EventHandler(FileSaveAs_Click);
			FileMenu.Items[6].Click += new EventHandler(FileExit_Click);

			ContextMenuStrip HelpMenu = new ContextMenuStrip();
			HelpMenu.Items.Add( Resources.menuOpenHelp , Resources.help_16 );
			HelpMenu.Items.Add( Resources.menuAbout );
			HelpMenu.Items[0].Click += new EventHandler(HelpOpenHelp_Click);
			HelpMenu.Items[1].Click += new EventHandler(HelpAbout_Click);

			File.DropDown = FileMenu;
			FileMenu.ShowImageMargin = true;
			FileMenu.ShowCheckMargin = false;
			Help.DropDown = HelpMenu;
			HelpMenu.ShowImageMargin = true;
			HelpMenu.ShowCheckMargin = false;

			menu.Items.Add(File);
			menu.Items.Add(Help);
		}
		
		/// <summary>
		/// 言語コンボボックスを初期化します。
		/// </summary>
		private void InitLanguageCombo() {
			// The position, not the text, is stored as LanguageIndex, so reordering these items
			// changes what a saved index means.
			cmbLanguage.Items.Add( Resources.lngJapanese );
			cmbLanguage.Items.Add( Resources.lngEnglish );
			cmbLanguage.Items.Add( Resources.lngChinese );
			cmbLanguage.Items.Add( Resources.lngTaiwanese );
			cmbLanguage.Items.Add( Resources.lngKorean );
			cmbLanguage.Items.Add( Resources.lngCentralEuropean );
			cmbLanguage.Items.Add( Resources.lngBaltic );
			cmbLanguage.Items.Add( Resources.lngCyrillic );
			
			// Assigning SelectedIndex fires cmbLanguage_SelectedIndexChanged, which stores the
			// index and refreshes the button captions.
			cmbLanguage.SelectedIndex = this.iniFileManager.GetDefaultLanguageIndex();
		}
		
		/// <summary>
		/// 表示個数コンボボックスを初期化します。
		/// </summary>
		private void InitNumberOfCommands() {
			// Items are the strings "1" to "5"; the count handler and SetValues parse them back
			// with int.Parse, and RestoreToGUI selects by the same text.
			for(int i = 1; i <= NUMBER_OF_COMMAND; i++) {
				cmbNumberOfCommands.Items.Add(i.ToString());
			}
			// Selects the last item, so the form starts with all NUMBER_OF_COMMAND buttons shown.
			cmbNumberOfCommands.SelectedIndex = NUMBER_OF_COMMAND - 1;
		}

		/// <summary>
		/// キャプションを設定します。
		/// </summary>
		private void InitCaption() {
			this.Text					= Resources.USBAutorunGenerationTool;
			this.lblNumberOfCommands.Text		= Resources.NumberOfCommands;
			this.lblLanguage.Text = Resources.Language;
			this.lblComment.Text = Resources.Comment;
			this.lblAccessFolder.Text			= Resources.AccessFolder;
			this.ckbEnableCommands.Text			= Resources.EnableExecutionButtons;
			this.ckbShowRunAll.Text				= Resources.ShowRunAll;
			this.btnRunAll.Text					= Resources.RunAll;
			this.btnCancel.Text					= Resources.Cancel_MainWnd;
		}

		/// <summary>
		/// SaveAs と Open の前処理です。
		/// </summary>
		private void InitCommonDialog() {
			// Both dialogs default to the file name hgauto.ini, and the open dialog starts in the
			// user's documents folder.
			this.saveFileDialog.Filter			= Resources.Filter;
			this.saveFileDialog.FileName		= "hgauto.ini";
			this.openFileDialog.Filter			= Resources.Filter;
			this.openFileDialog.FileName		= "hgauto.ini";
			this.openFileDialog.InitialDirectory= Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}
		
		/// <summary>
		/// ［アクセス先フォルダ］入力欄の値を取得します。
		/// </summary>
		public string AccessFolder {
			// Read-only view of the access-folder text box; nothing in this form copies it into
			// iniFileManager.
			get { return this.tbAccessFolder.Text; }
		}
		
		/// <summary>
		/// 自ウィンドウで設定されているエンコードを返します
		/// </summary>
		public Encoding Encode{
			// Follows the language stored in iniFileManager, which
			// cmbLanguage_SelectedIndexChanged keeps in step with the combo.
			get { return iniFileManager.GetEncodingFromLanguage(); }
		}
		public string Language{
			// Returns the localized display text of the selected item, which varies with the UI
			// culture.
			get { return this.cmbLanguage.SelectedItem.ToString(); }
		}

		/// <summary>
		/// 設定を取得します。
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Command GetCommandSetting(int index) {
			// An empty slot yields a fresh default from CommandFactory.Create(null); that object
			// is not stored here, so changes to it persist only if passed back through
			// SaveCommand.
			if( this.iniFileManager.Commands[index] != null) {
				return this.iniFileManager.Commands[index];
			} else {
				return CommandFactory.Create(null);
			}
		}
		
		/// <summary>
		/// 入力データを保存します。
		/// </summary>
		/// <param name="index"></param>
		/// <param name="command"></param>
		public void SaveCommand(int index, Command command) {
			// Replaces the slot outright; button captions change only on the next
			// UpdateCaptionOfButtons call.
			this.iniFileManager.Commands[index] = command;
		}
		
		/// <summary>
		/// ボタンのキャプションを更新します。
		/// </summary>
		public void UpdateCaptionOfButtons() {
			// Each slot gets one of two caption styles: an unmodified slot shows its number and a
			// not-registered label, centered in indigo, while a modified slot shows its title
			// wrapped and trimmed to fit the button.
			for(int Cnt = 0; Cnt < NUMBER_OF_COMMAND; Cnt++) {
				if(!this.iniFileManager.Commands[Cnt].Modified) {
					// Buttons are looked up by name, so a renamed designer button makes cntrl null
					// and the next line throw.
					Control cntrl = this.Controls["btnCommand" + (Cnt+1).ToString()];
					((Button)cntrl).Text			= Resources.Button + " " + (Cnt+1).ToString() + "\n" + Resources.NotRegistered;
					((Button)cntrl).TextAlign		= ContentAlignment.MiddleCenter;
					((Button)cntrl).ForeColor		= System.Drawing.Color.Indigo;
				}else {
					string Title					= this.GetCommandSetting(Cnt).Title;

					// Width is measured in bytes of the selected language's encoding rather than
					// in characters, so a double-byte character counts twice.
					string[] Lines		= Title.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
					for (int lineIndex = 0; lineIndex < Lines.Length; lineIndex++) {
						// A line over the byte limit gets one break, inserted after the shortest
						// prefix whose encoded length reaches the limit. With a limit of L and a
						// single-byte line of L+4 characters, the break falls after character L
						// and 4 characters move to a new line; with double-byte text it falls
						// after ceil(L/2) characters.
						if (Encoding.Convert(Encoding.UTF8, iniFileManager.GetEncodingFromLanguage(), Encoding.UTF8.GetBytes(Lines[lineIndex])).Length > GLOBAL.MaxTitleChars_Per_Line) {
							// 26文字以上は改行を入れる。 21 Aug 2018
							for (int Cnt2 = 1; Cnt2 <= Lines[lineIndex].Length; Cnt2++) {
								if (Encoding.Convert(Encoding.UTF8, iniFileManager.GetEncodingFromLanguage(), Encoding.UTF8.GetBytes(Lines[lineIndex].Substring(0,Cnt2))).Length >= GLOBAL.MaxTitleChars_Per_Line) {
									Lines[lineIndex] = Lines[lineIndex].Insert(Cnt2, Environment.NewLine);
									break;
								}
							}
						}
					}
					// Rejoining with a newline after every line and splitting again turns the
					// inserted breaks into separate entries.
					string NewTitle = "";
					for (int lineIndex = 0; lineIndex < Lines.Length; lineIndex++) {
						NewTitle += Lines[lineIndex];
						NewTitle += Environment.NewLine;
					}
					string[] wrappedLines	= NewTitle.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
					string TrimmedTitle = "";
					// Only the first MaxLines_Title wrapped lines are kept, each followed by a
					// newline.
					for (int index = 0; index < GLOBAL.MaxLines_Title ; index++) {
						TrimmedTitle += wrappedLines[index];
						TrimmedTitle += Environment.NewLine;
					}

					// 3行だとオーバーしてしまうため、改行前で３行までにします。
					byte[] newL				= Encoding.UTF8.GetBytes(TrimmedTitle);
					Encoding ie				= iniFileManager.GetEncodingFromLanguage();
					// Round-tripping through the language encoding makes the button show the text
					// as that encoding would store it, with characters it cannot represent
					// replaced.
					TrimmedTitle					= ie.GetString(Encoding.Convert(Encoding.UTF8, ie, newL));

					// Modified captions are black when execution buttons are enabled and gray
					// otherwise, which is why toggling ckbEnableCommands refreshes the captions.
					Control cntrl					= this.Controls["btnCommand" + (Cnt+1).ToString()];
					((Button)cntrl).Text			= TrimmedTitle;
					((Button)cntrl).ForeColor		= ( this.ckbEnableCommands.Checked ? System.Drawing.Color.Black : Color.Gray );
					((Button)cntrl).TextAlign		= ContentAlignment.TopLeft;
				}
			}
		}

		#region イベントハンドラ
		/// <summary>
		/// ［新規作成］ボタンをクリックした時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileNew_Click(object sender, EventArgs e) {
			//
			//	データが変更されているかをチェックして、されていたら
			//	保存処理を行なう。
			//
			for(int Cnt = 0; Cnt < NUMBER_OF_COMMAND; Cnt++) {
				// Only the first modified slot matters: the user is asked once and the method
				// returns after the answer. Yes resets only after a successful Save As, so a
				// cancelled or failed save keeps the data; No discards it; Cancel does nothing.
				if(this.iniFileManager.Commands[Cnt].Modified) {
					DialogResult result		= CenterParentMsgBox.Show(this, Resources.ConfirmSave , Application.ProductName, 
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if(result == DialogResult.Yes) {
						//
						//	SaveAsコマンドの処理を行ない。相手がＯＫだったらNewの処理を行なう
						//
						if(this.PerformSaveAs() == DialogResult.OK) {
							this.iniFileManager			= new IniFileManager();
							this.RestoreToGUI();
						}
					} else if(result == DialogResult.No) {
						//
						//	Newの処理を行なう
						//
						this.iniFileManager				= new IniFileManager();
						this.RestoreToGUI();
					} else {
						//
						//	処理を行なわない
						//
					}
					return;
				}
			}
			//
			//	Newの処理を行なう
			//
			this.iniFileManager			= new IniFileManager();
			// RestoreToGUI pushes the fresh manager's defaults into every control and caption.
			this.RestoreToGUI();
		}
		
		/// <summary>
		/// ［開く］ボタンをクリックした時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileOpen_Click(object sender, EventArgs e) {
			//
			//	データが変更されているかをチェックして、されていたら
			//	別フォルダへの変更確認メッセージボックスを出す。
			//
			for(int Cnt = 0; Cnt < NUMBER_OF_COMMAND; Cnt++) {
				// With unsaved changes, OK goes straight to the open dialog without saving, and
				// Cancel leaves everything as it is.
				if(this.iniFileManager.Commands[Cnt].Modified) {
					if(CenterParentMsgBox.Show(this, Resources.ConfirmOpen, Application.ProductName, 
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK) {
						this.PerformOpen();
					}
					return;
				}
			}
			this.PerformOpen();
		}
		
		/// <summary>
		/// ［保存（上書き）］ボタンをクリックした時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileSave_Click(object sender, EventArgs e) {
			// Uses the same checks as PerformSaveAs and returns before any file is touched.
			if(!Validator.ValidateVisibleCommands(this.iniFileManager.NumberOfCommand, this.iniFileManager.Commands, this) ) {
				return;
			}
			if(!Validator.ValidateComment(tbComment.Text, this.iniFileManager.GetEncodingFromLanguage(), this)) {
				tbComment.Focus();
				return;
			}
			if(File.Exists(this.iniFileManager.FilePath) ) {
				//
				//	上書き
				//
				try{
					// Delete runs first, then SetValues copies the controls in, taking FilePath
					// from saveFileDialog.FileName, which PerformOpen and earlier saves keep equal
					// to the current file.
					File.Delete(this.iniFileManager.FilePath);
					this.SetValues();
					this.iniFileManager.WriteIniFile();
				} catch(Exception exp) {
					// Any exception from the delete, the copy or the write is only reported in a
					// plain message box.
					MessageBox.Show(exp.Message);
				}
			} else	{
				//
				//	ファイルがなかった場合は
				//	SaveAsと同じ処理を行なう
				//
				this.PerformSaveAs();
			}
		}

		/// <summary>
		/// ［名前を付けて保存］ボタンをクリックした時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileSaveAs_Click(object sender, EventArgs e) {
			this.PerformSaveAs();
		}

		/// <summary>
		/// ［終了］ボタンをクリックした時に発生した時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileExit_Click(object sender, EventArgs e) {
			//
			//	データが変更されているかをチェックして、されていたら
			//	保存処理を行なう。
			//
			for(int Cnt = 0; Cnt < NUMBER_OF_COMMAND; Cnt++) {
				// With unsaved changes, closing happens only after a successful Save As; Cancel at
				// the prompt, Cancel in the dialog or a failed write keeps the window open.
				if(this.iniFileManager.Commands[Cnt].Modified) {
					if(CenterParentMsgBox.Show(this,Resources.ConfirmSave,Application.ProductName,
						MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.OK) {
						if(this.PerformSaveAs() == DialogResult.OK) {
							//
							//	Exit
							//
							this.Close();
							return;
						} else {
							return;
						}
					} else {
						return;
					}
				}
			}
			//
			//	Exit
			//
			this.Close();
		}

		/// <summary>
		/// ［バージョン情報］ボタンをクリックした時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HelpAbout_Click(object sender, EventArgs e) {
			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog();
		}

		/// <summary>
		/// ［ヘルプを開く］ボタンをクリックした時に発生する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HelpOpenHelp_Click(object sender, EventArgs e) {
			// The help path is built from the process's current directory, which can differ from
			// the executable's folder.
			string FilePath		= Directory.GetCurrentDirectory() + @"\" + Resources.RelativePath_Help;
			if(File.Exists(FilePath)) {
				// Process.Start with a file path opens the file with its associated program.
				System.Diagnostics.Process.Start(FilePath);
			} else {
				CenterParentMsgBox.Show( this, "Failed to open " + FilePath, Resources.USBAutorunGenerationTool,
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2 );
			}
		}
		
		/// <summary>
		/// 実行ボタンを押したときに発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCommand_Click(object sender, EventArgs e) {
			// All five command buttons share this handler, and the sender identifies which slot to
			// edit.
			this.OpenCommandSettings(sender);
		}

		/// <summary>
		/// ［実行ボタンを可能にする］チェックボックスが変化した時に発生します
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ckbEnableCommands_CheckedChanged(object sender, System.EventArgs e) {
			this.UpdateCaptionOfButtons();
			// ShowRunAll and EnableExecutionButtons are stored as soon as they change, not only in
			// SetValues.
			this.iniFileManager.EnableExecutionButtons = this.ckbEnableCommands.Checked;
		}

		/// <summary>
		/// ［＜すべて実行＞を表示する］チェックボックスが変化した時に発生します
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ckbShowRunAll_CheckedChanged(object sender, System.EventArgs e) {
			this.btnRunAll.Visible = this.ckbShowRunAll.Checked;
			this.iniFileManager.ShowRunAll = this.ckbShowRunAll.Checked;
		}

		/// <summary>
		/// ［実行ボタンの数］コンボボックスの選択が変化した時に発生します
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbNumberOfCommands_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Button n is shown when n is at most the chosen count, so choosing "3" shows
			// btnCommand1 to btnCommand3 and hides 4 and 5; hidden slots keep their data.
			this.iniFileManager.NumberOfCommand = int.Parse((string)cmbNumberOfCommands.SelectedItem);
			for(int Cnt = 1; Cnt <= NUMBER_OF_COMMAND; Cnt++) {
				Control cntrl = this.Controls["btnCommand" + Cnt.ToString()];
				((Button)cntrl).Visible = (this.iniFileManager.NumberOfCommand >= Cnt);
			}
		}

		/// <summary>
		/// [言語]コンボボックスの選択肢が変化した時に発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbLanguage_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Captions are rebuilt because wrapping and trimming are measured in the new
			// language's encoding.
			this.iniFileManager.LanguageIndex = cmbLanguage.SelectedIndex;
			this.UpdateCaptionOfButtons();
		}
		#endregion

		/// <summary>
		/// ［開く］の処理を行ないます。
		/// </summary>
		private void PerformOpen() {
			if(openFileDialog.ShowDialog() == DialogResult.OK) {
				try {
					// ReadiniFile is called on the current manager and returns a new one; a null
					// result leaves the current settings untouched with no message, while an
					// exception is shown.
					IniFileManager tmpIniFileManager	= iniFileManager.ReadiniFile(this.openFileDialog.FileName);
					if(tmpIniFileManager != null) {
						iniFileManager			= tmpIniFileManager;
						// Setting both paths lets a later Save overwrite the opened file, since
						// SetValues takes FilePath from the save dialog.
						iniFileManager.FilePath	= this.openFileDialog.FileName;
						saveFileDialog.FileName	= this.openFileDialog.FileName;
						this.RestoreToGUI();
					}
				} catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
			}
		}
		/// <summary>
		/// ［名前を付けて保存］の処理を行ないます。
		/// </summary>
		/// <returns>
		/// 実行結果を返します。
		/// </returns>
		private DialogResult PerformSaveAs() {
			// Returning Cancel on a validation failure or a failed write stops New and Exit from
			// discarding or closing.
			if(!Validator.ValidateVisibleCommands(this.iniFileManager.NumberOfCommand, this.iniFileManager.Commands, this) ) {
				return DialogResult.Cancel;
			}
			if(!Validator.ValidateComment(tbComment.Text, this.iniFileManager.GetEncodingFromLanguage(), this)) {
				tbComment.Focus();
				return DialogResult.Cancel;
			}

			// The return value is the dialog's own result, except that a write exception turns OK
			// into Cancel.
			DialogResult dlgRslt			= saveFileDialog.ShowDialog();
			if(dlgRslt == DialogResult.OK) {
				// SetValues runs first, so the manager's FilePath already names the chosen file
				// when WriteIniFile runs.
				this.SetValues();
				try {
					if(File.Exists(saveFileDialog.FileName) ) {
						// An existing file with the chosen name is deleted before writing.
						File.Delete(saveFileDialog.FileName);
					}
					this.iniFileManager.WriteIniFile();
				} catch(Exception exp) {
					MessageBox.Show(exp.Message);
					dlgRslt = DialogResult.Cancel;
				}
			}
			return dlgRslt;
		}

		/// <summary>
		/// iniFileManagerのデータを画面項目に反映します。
		/// </summary>
		private void RestoreToGUI() {
			// Selection is by text, so NumberOfCommand must be between 1 and NUMBER_OF_COMMAND to
			// match one of the item strings.
			cmbNumberOfCommands.SelectedItem	= this.iniFileManager.NumberOfCommand.ToString();
			ckbEnableCommands.Checked			= this.iniFileManager.EnableExecutionButtons;
			ckbShowRunAll.Checked				= this.iniFileManager.ShowRunAll;
			// Changing these controls fires their handlers, which write the same values back into
			// iniFileManager.
			cmbLanguage.SelectedIndex			= this.iniFileManager.LanguageIndex;
			tbComment.Text						= this.iniFileManager.Comment;
			// Called explicitly because the handlers above fire only when a value actually
			// changes.
			this.UpdateCaptionOfButtons();
		}
		
		/// <summary>
		/// 設定ダイアログを開きます。
		/// </summary>
		/// <param name="sender"></param>
		private void OpenCommandSettings(object sender) {
			// The slot index is parsed from the button name, so btnCommand3 gives 3, minus one,
			// which is index 2.
			int index			= int.Parse(((Button)sender).Name.Replace("btnCommand","")) - 1;
			CommandSettings dlg	= new CommandSettings(index, this.GetCommandSetting(index));
			dlg.StartPosition	= FormStartPosition.CenterParent;
			// The dialog is modal and is disposed right after it closes; this method itself does
			// not refresh the captions.
			dlg.ShowDialog(this);
			dlg.Dispose();
		}
		
		/// <summary>
		/// メインウィンドウの各入力項目をIniFileManagerに格納します。
		/// </summary>
		private void SetValues() {
			// FilePath comes from saveFileDialog, so the save dialog's FileName is treated as the
			// current file.
			this.iniFileManager.FilePath				= saveFileDialog.FileName;
			// The count is read again from the combo text rather than relying on the value the
			// handler already stored.
			this.iniFileManager.NumberOfCommand			= int.Parse(this.cmbNumberOfCommands.SelectedItem.ToString() );
			this.iniFileManager.EnableExecutionButtons	= this.ckbEnableCommands.Checked;
			this.iniFileManager.ShowRunAll				= this.ckbShowRunAll.Checked;
			this.iniFileManager.LanguageIndex			= this.cmbLanguage.SelectedIndex;
			this.iniFileManager.Comment					= tbComment.Text;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is released only on explicit disposal; base.Dispose then handles the form
			// and its controls.
			if( disposing ) {
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.lblNumberOfCommands = new System.Windows.Forms.Label();
			this.cmbNumberOfCommands = new System.Windows.Forms.ComboBox();
			this.ckbEnableCommands = new System.Windows.Forms.CheckBox();
			this.ckbShowRunAll = new System.Windows.Forms.CheckBox();
			this.lblAccessFolder = new System.Windows.Forms.Label();
			this.tbAccessFolder = new System.Windows.Forms.TextBox();
			this.btnCommand1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lblComment = new System.Windows.Forms.Label();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menu = new System.Windows.Forms.MenuStrip();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.btnCommand2 = new System.Windows.Forms.Button();
			this.btnCommand3 = new System.Windows.Forms.Button();
			this.btnCommand4 = new System.Windows.Forms.Button();
			this.btnCommand5 = new System.Windows.Forms.Button();
			this.btnRunAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lblNumberOfCommands
			// 
			this.lblNumberOfCommands.AutoSize = true;
			this.lblNumberOfCommands.Location = new System.Drawing.Point(12, 47);
			this.lblNumberOfCommands.Name = "lblNumberOfCommands";
			this.lblNumberOfCommands.Size = new System.Drawing.Size(124, 12);
			this.lblNumberOfCommands.TabIndex = 0;
			this.lblNumberOfCommands.Text = "lblNumberOfCommands";
			// 
			// cmbNumberOfCommands
			// 
			this.cmbNumberOfCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNumberOfCommands.FormattingEnabled = true;
			this.cmbNumberOfCommands.Location = new System.Drawing.Point(153, 44);
			this.cmbNumberOfCommands.MaxDropDownItems = 5;
			this.cmbNumberOfCommands.Name = "cmbNumberOfCommands";
			this.cmbNumberOfCommands.Size = new System.Drawing.Size(64, 20);
			this.cmbNumberOfCommands.TabIndex = 1;
			this.cmbNumberOfCommands.SelectedIndexChanged += new System.EventHandler(this.cmbNumberOfCommands_SelectedIndexChanged);
			// 
			// ckbEnableCommands
			// 
			this.ckbEnableCommands.AutoSize = true;
			this.ckbEnableCommands.Checked = true;
			this.ckbEnableCommands.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbEnableCommands.Location = new System.Drawing.Point(14, 70);
			this.ckbEnableCommands.Name = "ckbEnableCommands";
			this.ckbEnableCommands.Size = new System.Drawing.Size(132, 16);
			this.ckbEnableCommands.TabIndex = 2;
			this.ckbEnableCommands.Text = "ckbEnableCommands";
			this.ckbEnableCommands.UseVisualStyleBackColor = true;
			this.ckbEnableCommands.CheckedChanged += new System.EventHandler(this.ckbEnableCommands_CheckedChanged);
			// 
			// ckbShowRunAll
			// 
			this.ckbShowRunAll.AutoSize = true;
			this.ckbShowRunAll.Checked = true;
			this.ckbShowRunAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbShowRunAll.Location = new System.Drawing.Point(14, 92);
			this.ckbShowRunAll.Name = "ckbShowRunAll";
			this.ckbShowRunAll.Size = new System.Drawing.Size(103, 16);
			this.ckbShowRunAll.TabIndex = 3;
			this.ckbShowRunAll.Text = "ckbShowRunAll";
			this.ckbShowRunAll.UseVisualStyleBackColor = true;
			this.ckbShowRunAll.CheckedChanged += new System.EventHandler(this.ckbShowRunAll_CheckedChanged);
			// 
			// lblAccessFolder
			// 
			this.lblAccessFolder.AutoSize = true;
			this.lblAccessFolder.Location = new System.Drawing.Point(12, 117);
			this.lblAccessFolder.Name = "lblAccessFolder";
			this.lblAccessFolder.Size = new System.Drawing.Size(87, 12);
			this.lblAccessFolder.TabIndex = 4;
			this.lblAccessFolder.Text = "lblAccessFolder";
			// 
			// tbAccessFolder
			// 
			this.tbAccessFolder.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tbAccessFolder.Location = new System.Drawing.Point(211, 114);
			this.tbAccessFolder.MaxLength = 8;
			this.tbAccessFolder.Name = "tbAccessFolder";
			this.tbAccessFolder.Size = new System.Drawing.Size(148, 19);
			this.tbAccessFolder.TabIndex = 5;
			this.tbAccessFolder.Text = "HGDATA01";
			// 
			// btnCommand1
			// 
			this.btnCommand1.Location = new System.Drawing.Point(11, 182);
			this.btnCommand1.Name = "btnCommand1";
			this.btnCommand1.Size = new System.Drawing.Size(190, 43);
			this.btnCommand1.TabIndex = 9;
			this.btnCommand1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCommand1.UseVisualStyleBackColor = true;
			this.btnCommand1.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(11, 165);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(390, 2);
			this.label1.TabIndex = 8;
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(9, 340);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(65, 12);
			this.lblComment.TabIndex = 16;
			this.lblComment.Text = "lblComment";
			// 
			// tbComment
			// 
			this.tbComment.Location = new System.Drawing.Point(11, 355);
			this.tbComment.Multiline = true;
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = new System.Drawing.Size(390, 70);
			this.tbComment.TabIndex = 17;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl+N";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
			this.toolStripMenuItem1.Text = "&New";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.ShortcutKeyDisplayString = "Ctrl+O";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(134, 22);
			this.toolStripMenuItem2.Text = "&Open";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(131, 6);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.ShortcutKeyDisplayString = "Ctrl+S";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(134, 22);
			this.toolStripMenuItem3.Text = "&Save";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(134, 22);
			this.toolStripMenuItem4.Text = "Save As...";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(131, 6);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.ShortcutKeyDisplayString = "Ctrl+X";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(134, 22);
			this.toolStripMenuItem5.Text = "E&xit";
			// 
			// menu
			// 
			this.menu.Location = new System.Drawing.Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new System.Drawing.Size(415, 24);
			this.menu.TabIndex = 18;
			this.menu.Text = "menuStrip1";
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(12, 137);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(65, 12);
			this.lblLanguage.TabIndex = 6;
			this.lblLanguage.Text = "lblLanguage";
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.FormattingEnabled = true;
			this.cmbLanguage.Location = new System.Drawing.Point(211, 134);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(148, 20);
			this.cmbLanguage.TabIndex = 7;
			this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
			// 
			// btnCommand2
			// 
			this.btnCommand2.Location = new System.Drawing.Point(11, 231);
			this.btnCommand2.Name = "btnCommand2";
			this.btnCommand2.Size = new System.Drawing.Size(190, 43);
			this.btnCommand2.TabIndex = 10;
			this.btnCommand2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCommand2.UseVisualStyleBackColor = true;
			this.btnCommand2.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// btnCommand3
			// 
			this.btnCommand3.Location = new System.Drawing.Point(11, 280);
			this.btnCommand3.Name = "btnCommand3";
			this.btnCommand3.Size = new System.Drawing.Size(190, 43);
			this.btnCommand3.TabIndex = 11;
			this.btnCommand3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCommand3.UseVisualStyleBackColor = true;
			this.btnCommand3.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// btnCommand4
			// 
			this.btnCommand4.Location = new System.Drawing.Point(211, 182);
			this.btnCommand4.Name = "btnCommand4";
			this.btnCommand4.Size = new System.Drawing.Size(190, 43);
			this.btnCommand4.TabIndex = 12;
			this.btnCommand4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCommand4.UseVisualStyleBackColor = true;
			this.btnCommand4.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// btnCommand5
			// 
			this.btnCommand5.Location = new System.Drawing.Point(211, 231);
			this.btnCommand5.Name = "btnCommand5";
			this.btnCommand5.Size = new System.Drawing.Size(190, 43);
			this.btnCommand5.TabIndex = 13;
			this.btnCommand5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCommand5.UseVisualStyleBackColor = true;
			this.btnCommand5.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// btnRunAll
			// 
			this.btnRunAll.Location = new System.Drawing.Point(211, 280);
			this.btnRunAll.Name = "btnRunAll";
			this.btnRunAll.Size = new System.Drawing.Size(90, 43);
			this.btnRunAll.TabIndex = 14;
			this.btnRunAll.Text = "btnRunAll";
			this.btnRunAll.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(311, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 43);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(415, 437);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnRunAll);
			this.Controls.Add(this.cmbLanguage);
			this.Controls.Add(this.tbComment);
			this.Controls.Add(this.lblComment);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCommand5);
			this.Controls.Add(this.btnCommand4);
			this.Controls.Add(this.btnCommand3);
			this.Controls.Add(this.btnCommand2);
			this.Controls.Add(this.btnCommand1);
			this.Controls.Add(this.tbAccessFolder);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.lblAccessFolder);
			this.Controls.Add(this.ckbShowRunAll);
			this.Controls.Add(this.ckbEnableCommands);
			this.Controls.Add(this.cmbNumberOfCommands);
			this.Controls.Add(this.lblNumberOfCommands);
			this.Controls.Add(this.menu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menu;
			this.MaximizeBox = false;
			this.Name = "MainWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "USB Autorun Generation Tool";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
