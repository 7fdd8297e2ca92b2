namespace USBAutorunDefinitionFileCreationTool.Properties {
    /// <summary>
    ///   リソースのローカライズなどに使用する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という
    // ツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションを指定して ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("USBAutorunDefinitionFileCreationTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   USBAutorunDefinitionFileCreationTool &lt;バージョン&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AboutTitle {
            get {
                return ResourceManager.GetString("AboutTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＜制御フォルダ＞ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccessFolder {
            get {
                return ResourceManager.GetString("AccessFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム履歴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AlarmLogs {
            get {
                return ResourceManager.GetString("AlarmLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (すべての許可・禁止ボタン) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Button {
            get {
                return ResourceManager.GetString("Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'キャンセル'ボタン に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cancel_MainWnd {
            get {
                return ResourceManager.GetString("Cancel_MainWnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データコピー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmdCopyData {
            get {
                return ResourceManager.GetString("cmdCopyData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ZNVプロジェクトデータ(ダウンロード) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmdDLNVProject {
            get {
                return ResourceManager.GetString("cmdDLNVProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LADプログラム(ダウンロード) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmdDLPLCProgram {
            get {
                return ResourceManager.GetString("cmdDLPLCProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ZNVプロジェクトデータ(アップロード) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmdULNVProject {
            get {
                return ResourceManager.GetString("cmdULNVProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LADプログラム(アップロード) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string cmdULPLCProgram {
            get {
                return ResourceManager.GetString("cmdULPLCProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行コマンド に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command {
            get {
                return ResourceManager.GetString("Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MICROI設定ファイルインストール に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommandSettings {
            get {
                return ResourceManager.GetString("CommandSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   説明 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定義ファイルを開いて、編集を開始してよろしいですか? に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmOpen {
            get {
                return ResourceManager.GetString("ConfirmOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この定義ファイルに保存してよろしいですか? に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConfirmSave {
            get {
                return ResourceManager.GetString("ConfirmSave", resourceCulture);
            }
        }
        
        internal static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New&gt;データコピー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultTitle_CopyData {
            get {
                return ResourceManager.GetString("DefaultTitle_CopyData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New&gt;ZNVプロジェクト(DL) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultTitle_DLNVProject {
            get {
                return ResourceManager.GetString("DefaultTitle_DLNVProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New&gt;LADプログラム(DL) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultTitle_DLPLCProgram {
            get {
                return ResourceManager.GetString("DefaultTitle_DLPLCProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New&gt;ZNVプロジェクト(UL) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultTitle_ULNVProject {
            get {
                return ResourceManager.GetString("DefaultTitle_ULNVProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;New&gt;LADプログラム(UL) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultTitle_ULPLCProgram {
            get {
                return ResourceManager.GetString("DefaultTitle_ULPLCProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コピー先(PLC) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Destination {
            get {
                return ResourceManager.GetString("Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コピー先(MICROI) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DestinationMICROI {
            get {
                return ResourceManager.GetString("DestinationMICROI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SDカード に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string driveSDCard {
            get {
                return ResourceManager.GetString("driveSDCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USBフラッシュドライブ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string driveUSBFlashDrive {
            get {
                return ResourceManager.GetString("driveUSBFlashDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '非コマンド'以外のボタン に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnableExecutionButtons {
            get {
                return ResourceManager.GetString("EnableExecutionButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GX Worksのラダープログラムをコピー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err1 {
            get {
                return ResourceManager.GetString("Err1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WindLDRのラダープログラムをクリア に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err10 {
            get {
                return ResourceManager.GetString("Err10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WindLDRのラダープログラムをコピー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err2 {
            get {
                return ResourceManager.GetString("Err2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WindLDRのラダープログラムを実行 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err3 {
            get {
                return ResourceManager.GetString("Err3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＣＴオフセット をゼロクリア に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err4 {
            get {
                return ResourceManager.GetString("Err4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＴオフセット をゼロクリア に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err5 {
            get {
                return ResourceManager.GetString("Err5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   二重化システム２のOSを置換 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err6 {
            get {
                return ResourceManager.GetString("Err6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予約ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err7 {
            get {
                return ResourceManager.GetString("Err7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レジストリ１ｗｏｒｄ書込 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err8 {
            get {
                return ResourceManager.GetString("Err8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LADプログラム停止 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err9 {
            get {
                return ResourceManager.GetString("Err9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ethernetアダプタの設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ethernet {
            get {
                return ResourceManager.GetString("Ethernet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   exit_16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap exit_16 {
            get {
                object obj = ResourceManager.GetObject("exit_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   定義ファイルのフォーマットが不正です。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileFormatError {
            get {
                return ResourceManager.GetString("FileFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル種別 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＜テキスト ファイル (*.txt)|*.txt;*.csv|全てのファイル (*.*)|*.*＞ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダパス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FolderPath {
            get {
                return ResourceManager.GetString("FolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   help_16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap help_16 {
            get {
                object obj = ResourceManager.GetObject("help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   MICROIで利用する画像ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImageFilesUsedOnTheMICROI {
            get {
                return ResourceManager.GetString("ImageFilesUsedOnTheMICROI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アラーム履歴の初期化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InitAlarmLog {
            get {
                return ResourceManager.GetString("InitAlarmLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データログ格納メモリ の初期化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InitDataLog {
            get {
                return ResourceManager.GetString("InitDataLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＬＣ動作情報の初期化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InitKeep {
            get {
                return ResourceManager.GetString("InitKeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作記録の初期化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InitOperationLog {
            get {
                return ResourceManager.GetString("InitOperationLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最初のフォルダ名を入力してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertAccessFolder1 {
            get {
                return ResourceManager.GetString("InsertAccessFolder1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダ名を入力してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertAccessFolder2 {
            get {
                return ResourceManager.GetString("InsertAccessFolder2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダ名を挿入してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertAccessFolder3 {
            get {
                return ResourceManager.GetString("InsertAccessFolder3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＬＣとのインターフェース に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InterfaceConnectedWithPLC {
            get {
                return ResourceManager.GetString("InterfaceConnectedWithPLC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPアドレス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾗﾀﾞｰﾌﾟﾛｸﾞﾗﾑ実行 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LaddarExecute {
            get {
                return ResourceManager.GetString("LaddarExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PLCとの通信用言語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ボルトガル語/バルト言語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngBaltic {
            get {
                return ResourceManager.GetString("lngBaltic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポルトガル語/中央ヨーロッパ言語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngCentralEuropean {
            get {
                return ResourceManager.GetString("lngCentralEuropean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中国語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngChinese {
            get {
                return ResourceManager.GetString("lngChinese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポルトガル語/キリル文字 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngCyrillic {
            get {
                return ResourceManager.GetString("lngCyrillic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   英語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngEnglish {
            get {
                return ResourceManager.GetString("lngEnglish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日本語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngJapanese {
            get {
                return ResourceManager.GetString("lngJapanese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   韓国語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngKorean {
            get {
                return ResourceManager.GetString("lngKorean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   台湾語 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string lngTaiwanese {
            get {
                return ResourceManager.GetString("lngTaiwanese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロギング に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Logging {
            get {
                return ResourceManager.GetString("Logging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報(&amp;A) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuAbout {
            get {
                return ResourceManager.GetString("menuAbout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了(&amp;X) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuExit {
            get {
                return ResourceManager.GetString("menuExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル(&amp;F) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuFile {
            get {
                return ResourceManager.GetString("menuFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプ(&amp;H) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuHelp {
            get {
                return ResourceManager.GetString("menuHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御フォルダ挿入(&amp;I) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuInsertAccessFolder {
            get {
                return ResourceManager.GetString("menuInsertAccessFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規作成(&amp;N) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuNew {
            get {
                return ResourceManager.GetString("menuNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開く(&amp;O) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuOpen {
            get {
                return ResourceManager.GetString("menuOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプを表示(&amp;H) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuOpenHelp {
            get {
                return ResourceManager.GetString("menuOpenHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上書き保存(&amp;S) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuSave {
            get {
                return ResourceManager.GetString("menuSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前を付けて保存(&amp;A) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string menuSaveAs {
            get {
                return ResourceManager.GetString("menuSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MICROIアプリ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MICROI {
            get {
                return ResourceManager.GetString("MICROI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MICROIで動画再生する動画ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MovieFiles {
            get {
                return ResourceManager.GetString("MovieFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NETWORKNO に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NetworkNo {
            get {
                return ResourceManager.GetString("NetworkNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   new_16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap new_16 {
            get {
                object obj = ResourceManager.GetObject("new_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   未登録 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotRegistered {
            get {
                return ResourceManager.GetString("NotRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コマンド数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NumberOfCommands {
            get {
                return ResourceManager.GetString("NumberOfCommands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   open_16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap open_16 {
            get {
                object obj = ResourceManager.GetObject("open_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   操作履歴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OperationLogs {
            get {
                return ResourceManager.GetString("OperationLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相対パス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LADプログラム に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PLCProgramFiles {
            get {
                return ResourceManager.GetString("PLCProgramFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポート番号 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PortNo {
            get {
                return ResourceManager.GetString("PortNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ZNVプロジェクト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProjectFiles {
            get {
                return ResourceManager.GetString("ProjectFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レシピ(&lt;*&gt;:rsf/rdf/rcf) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Recipes {
            get {
                return ResourceManager.GetString("Recipes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録した動画ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecordedMovieFiles {
            get {
                return ResourceManager.GetString("RecordedMovieFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相対パスの有効範囲は、\RIN\Ladder\Def、\RIN\Project、\RIN\Circprg、\RIN\Comment、\RIN\SIN\Sound、\RIN\SIN\Picture ではじまるパスです。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RelativePath_Help {
            get {
                return ResourceManager.GetString("RelativePath_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべて実行 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RunAll {
            get {
                return ResourceManager.GetString("RunAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   save_16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap save_16 {
            get {
                object obj = ResourceManager.GetObject("save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   saveas_16 に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap saveas_16 {
            get {
                object obj = ResourceManager.GetObject("saveas_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   スクリーンスナップショット に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScreenSnapshots {
            get {
                return ResourceManager.GetString("ScreenSnapshots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「すべて実行」ボタンを表示する に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShowRunAll {
            get {
                return ResourceManager.GetString("ShowRunAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MICROIで利用するサウンドファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SoundFilesUsedOnTheMICROI {
            get {
                return ResourceManager.GetString("SoundFilesUsedOnTheMICROI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コピー元 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コピー元(MICROI) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SourceMICROI {
            get {
                return ResourceManager.GetString("SourceMICROI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ステーション号機 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StationNo {
            get {
                return ResourceManager.GetString("StationNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タイトル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USBAutorunGenerationTool に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string USBAutorunGenerationTool {
            get {
                return ResourceManager.GetString("USBAutorunGenerationTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USBAutorunGenerationToolImg に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap USBAutorunGenerationToolImg {
            get {
                object obj = ResourceManager.GetObject("USBAutorunGenerationToolImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   バージョン に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ZNV に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ZNV {
            get {
                return ResourceManager.GetString("ZNV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ZNX に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ZNX {
            get {
                return ResourceManager.GetString("ZNX", resourceCulture);
            }
        }
    }
}
