/*
 * Describes uploading the program from a PLC to a drive folder. The source is a connection
 * interface, which for Ethernet is addressed either by network number or by IP address and port,
 * and the destination is a drive and folder. SetData copies these values from an
 * UploadPLCProgramCommandUC, and SetIniFile writes them into a COMMAND_n section tagged
 * LDR_UPLOAD. ReadIniFile parses such a section back, recognising COM1, COM2 and ETHER and
 * replacing missing or out-of-range values with defaults. The int _srcStationNoOrIPAddress acts as
 * the Ethernet mode flag, compared with GLOBAL.StationNo_Checked and GLOBAL.IPAddress_Checked, and
 * decides which source keys are written and read.
 */
using System;
using System.IO;
using USBAutorunDefinitionFileCreationTool;

namespace USBAutorunGenerationTool
{

    //--------------------------------------------------------------------------
    // クラス名：UploadPLCProgramCommand
    // 概　　要：PLC上のプログラムのアップロードをするコマンドのクラス
    //--------------------------------------------------------------------------

    class UploadPLCProgramCommand : Command
    {

        /// <summary>
        /// Network number, used for non-Ethernet interfaces and for Ethernet in station-number
        /// mode.
        /// </summary>
        int _srcNetworkNo;
        string _srcInterfaceConnectedWithPLC;
        string _srcIPAddress;
        int _srcPortNumber;
        /// <summary>
        /// A mode flag, not a number or address. It holds GLOBAL.StationNo_Checked or
        /// GLOBAL.IPAddress_Checked once an Ethernet branch of SetData or ReadIniFile assigns it.
        /// </summary>
        int _srcStationNoOrIPAddress;
        string _dstDrive;
        string _dstFolderPath;

        //----------------------------------
        // コンストラクタ
        //----------------------------------

        public UploadPLCProgramCommand()
        {
            _srcNetworkNo = 0;
            _srcInterfaceConnectedWithPLC = "";
            // Starts as an empty string, not null, which affects the fallback in ReadIniFile's
            // catch block.
            _srcIPAddress = "";
            _srcPortNumber = 0;
            _dstDrive = "";
            _dstFolderPath = "";
        }

        //----------------------------------
        // 参照
        //----------------------------------

        public int SrcNetworkNumber
        {
            get { return _srcNetworkNo; }
            set { _srcNetworkNo = value; }
        }
        public string SrcInterfaceConnectedWithPLC
        {
            get { return _srcInterfaceConnectedWithPLC; }
            set { _srcInterfaceConnectedWithPLC = value; }
        }
        public int SrcPortNumber
        {
            get { return _srcPortNumber; }
            set { _srcPortNumber = value; }
        }
        
        public string SrcIPAddress
        {
            get { return _srcIPAddress; }
            set { _srcIPAddress = value; }
        }
        public int SrcStationNoOrIPAddress
        {
            get { return _srcStationNoOrIPAddress; }
            set { _srcStationNoOrIPAddress = value; }
        }
        public string DstDrive
        {
            get { return _dstDrive; }
            set { _dstDrive = value; }
        }

        public string DstFolderPath
        {
            get { return _dstFolderPath; }
            set { _dstFolderPath = value; }
        }

        //--------------------------------------------------------------
        // 関 数 名：CommandName
        // 処　　理：コマンドのデフォルトの名前を返す
        // 引　　数：なし
        // 戻 り 値：コマンドの名前
        // 備　　考：こちらでの Title プロパティは、USBAutorun.ini ファイルに保存するときの名前である
        //           Title プロパティと異なるので注意
        //--------------------------------------------------------------

        public override string CommandName
        {
            get { return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdULPLCProgram; }
        }

        //--------------------------------------------------------------
        // 関 数 名：SetData
        // 処　　理：GUI で設定されているデータをコマンドにセットする 
        // 引　　数：userControl : ユーザーコントロール
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        public override void SetData(MyUserControl userControl)
        {

            SrcInterfaceConnectedWithPLC = ((UploadPLCProgramCommandUC)userControl).SrcInterfaceConnectedWithPLC;
            
            // Ethernet with station number keeps the network number, and Ethernet with IP address
            // keeps address and port. Any other case, including a serial interface, keeps only the
            // network number and leaves the mode flag unchanged.
            if(SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && ((UploadPLCProgramCommandUC)userControl).UseStationNumber)
            {
                SrcNetworkNumber = ((UploadPLCProgramCommandUC)userControl).SrcNetworkNumber;
                SrcStationNoOrIPAddress = GLOBAL.StationNo_Checked;
            }
            else if(SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && ((UploadPLCProgramCommandUC)userControl).UseIPAdress)
            {
                SrcIPAddress = ((UploadPLCProgramCommandUC)userControl).IPAdress;
                SrcPortNumber = ((UploadPLCProgramCommandUC)userControl).PortNumber;
                SrcStationNoOrIPAddress = GLOBAL.IPAddress_Checked;
            }
            else
            {
                SrcNetworkNumber = ((UploadPLCProgramCommandUC)userControl).SrcNetworkNumber;
            }

            // The destination is copied the same way whichever branch ran.
            DstDrive = ((UploadPLCProgramCommandUC)userControl).DstDrive;
            DstFolderPath = ((UploadPLCProgramCommandUC)userControl).DstFolderPath;

        }

        //--------------------------------------------------------------
        // 関 数 名：SetIniFile
        // 処　　理：USBAutorun.ini にコマンドで指定したデータをセットする
        // 引　　数：num  ：セクションの番号
        //           prof : USBAutorun.ini クラスのプロパティ
        // 戻 り 値：prof : USBAutorun.ini クラスのプロパティ
        // 備　　考：なし
        //--------------------------------------------------------------

        public override Profile SetIniFile(int num, Profile prof)
        {
            // Base keys are written first into the same COMMAND_n section.
            base.SetIniFile(num, prof);

            String sectionCommand = "COMMAND_" + num.ToString();

            // Station mode and the fallback case write src_net_no, while IP mode writes
            // src_plc_port and src_plc_ip instead.
            if (SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && SrcStationNoOrIPAddress == GLOBAL.StationNo_Checked)
            {
                prof.SetProfileValue(sectionCommand, "src_net_no", SrcNetworkNumber.ToString());
            }
            else if (SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && SrcStationNoOrIPAddress == GLOBAL.IPAddress_Checked)
            {
                prof.SetProfileValue(sectionCommand, "src_plc_port", SrcPortNumber.ToString());
                prof.SetProfileValue(sectionCommand, "src_plc_ip", SrcIPAddress);
            }
            else
            {
                prof.SetProfileValue(sectionCommand, "src_net_no", SrcNetworkNumber.ToString());
            }
            // Ethernet is stored as the literal ETHER, which ReadIniFile maps back to
            // GLOBAL.Interface_Ethernet. Other interfaces are stored as their own text, such as
            // COM1.
            if (SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet)
            {
                prof.SetProfileValue(sectionCommand, "src_port", "ETHER");
            }
            else
            {
                prof.SetProfileValue(sectionCommand, "src_port", SrcInterfaceConnectedWithPLC);
            }

			// Written without AddDoubleQuotation, while ReadIniFile still passes the value through
			// ReduceDoubleQuotation before splitting it.
			prof.SetProfileValue( sectionCommand , "dst_path" , GLOBAL.GetRootDirectory( DstDrive ) + DstFolderPath );
            prof.SetProfileValue(sectionCommand, "command", "LDR_UPLOAD");

            return prof;
        }

        //--------------------------------------------------------------
        // 関 数 名：ReadIniFile
        // 処　　理：USBAutorun.ini で指定したセクションをコマンドに読み込む
        // 引　　数：num  ：セクションの番号
        //           prof : USBAutorun.ini クラスのプロパティ
        // 戻 り 値：読み込んだコマンド
        // 備　　考：なし
        //--------------------------------------------------------------

        public override Command ReadIniFile(int num, Profile prof)
        {

            //第1引数のセクションの番号を取得

            String sectionCommand = "COMMAND_" + num.ToString();

            //ドライブ、フォルダパス

            String str_dstPath = prof.GetProfileValue(sectionCommand, "dst_path");
            str_dstPath = GLOBAL.TrimForReadIniFile(str_dstPath);

            str_dstPath = GLOBAL.ReduceDoubleQuotation(str_dstPath);
            str_dstPath = str_dstPath.TrimStart(new Char[] { ' ', '　' });
            // A missing, blank or rootless dst_path loads as GLOBAL.GetDrive(null) with an empty
            // folder. Otherwise the text after the path root, trimmed of ASCII spaces, becomes the
            // folder.
            if (str_dstPath == null || str_dstPath == "" || GLOBAL.GetPathRoot(str_dstPath) == "")
            {
                DstDrive = GLOBAL.GetDrive(null);
                DstFolderPath = "";
            }
            else
            {
                DstDrive = GLOBAL.GetDrive(GLOBAL.GetPathRoot(str_dstPath));
                DstFolderPath = str_dstPath.Substring(GLOBAL.GetPathRoot(str_dstPath).Length).Trim(new char[] { ' ' });
            }


            String str_port = prof.GetProfileValue(sectionCommand, "src_port");
            
            // Only COM1, COM2 and ETHER are recognised; a missing or unknown src_port loads as
            // COM1.
            if (str_port == "COM1" || str_port == "COM2")
            {
                SrcInterfaceConnectedWithPLC = str_port;
            }
            else if (str_port == "ETHER")
            {
                SrcInterfaceConnectedWithPLC = GLOBAL.Interface_Ethernet;
            }
            else
            {
                SrcInterfaceConnectedWithPLC = "COM1";
            }

            if (SrcInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet)
            {
                try
                {
                    SrcIPAddress = prof.GetProfileValue(sectionCommand, "src_plc_ip");
                    // int.Parse throws on a missing or non-numeric src_net_no. That sends control
                    // to the catch below, with SrcIPAddress possibly already set from the line
                    // above.
                    SrcNetworkNumber = int.Parse(prof.GetProfileValue(sectionCommand, "src_net_no"));
                    
                    int ipAddressLineNumber = prof.GetProfileValueLineNumber(sectionCommand, "src_plc_ip");
                    int stationNumberLineNumber = prof.GetProfileValueLineNumber(sectionCommand, "src_net_no");

                    if (stationNumberLineNumber < ipAddressLineNumber)
                    {
                        ReadIPAddress(prof, sectionCommand);
                    }
                    else
                    {
                        ReadStationNo();
                    }
                }
                catch
                {
                    // Any non-null SrcIPAddress selects IP mode, including the empty string from
                    // the constructor. In that mode, an address rejected by
                    // Validator.ValidateIPAddress is replaced.
                    if (SrcIPAddress != null)
                    {
                        ReadIPAddress(prof, sectionCommand);
                    }
                    else
                    {   
                        try
                        {
                            ReadStationNo();
                        }
                        catch
                        {
                            // Last resort: station mode with network number 0.
                            SrcStationNoOrIPAddress = GLOBAL.StationNo_Checked;
                            SrcNetworkNumber = 0;
                        }
                    }
                }
            }
            else
            {

                try
                {
                    SrcNetworkNumber = int.Parse(prof.GetProfileValue(sectionCommand, "src_net_no"));
                    // Non-Ethernet values are clamped rather than reset: -3 becomes 0, and
                    // anything above GLOBAL.MaxNetworkNumber becomes that maximum. A parse failure
                    // gives 0.
                    if (SrcNetworkNumber < 0) { SrcNetworkNumber = 0; }
                    if (GLOBAL.MaxNetworkNumber < SrcNetworkNumber) { SrcNetworkNumber = GLOBAL.MaxNetworkNumber; }
                }
                catch
                {
                    SrcNetworkNumber = 0;
                }
            }
           

            //共通の読込処理

            base.ReadIniFile( num , prof );
            
            //Titleにデフォルトのタイトルを代入する
            if (Title == "")
            {
                // Runs after base.ReadIniFile, so only a Title still empty at that point gets the
                // default.
                Title = GetDefaultTitle();
            }

            return this;

        }

        /// <summary>
        /// Sets station mode and resets any network number outside 0 to 15 to 0, so 16 becomes 0,
        /// not 15. When called from the catch block, SrcNetworkNumber keeps whatever value it had
        /// before the failed parse.
        /// </summary>
        private void ReadStationNo()
        {
            SrcStationNoOrIPAddress = GLOBAL.StationNo_Checked;

            if(SrcNetworkNumber < 0 || 15 < SrcNetworkNumber) { SrcNetworkNumber = 0; };
        }

        /// <summary>
        /// Sets IP mode and replaces an address that fails Validator.ValidateIPAddress with
        /// 192.168.0.1. It then reads src_plc_port, using 2101 when the value is missing,
        /// non-numeric or outside 0 to 65535, so 70000 becomes 2101.
        /// </summary>
        private void ReadIPAddress(Profile prof, string sectionCommand)
        {

            SrcStationNoOrIPAddress = GLOBAL.IPAddress_Checked;

            if (!Validator.ValidateIPAddress(SrcIPAddress))
            {
                SrcIPAddress = "192.168.0.1";
            }
            try
            {
                SrcPortNumber = int.Parse(prof.GetProfileValue(sectionCommand, "src_plc_port"));
                if (SrcPortNumber < 0 || 65535 < SrcPortNumber) { SrcPortNumber = 2101; };
            }
            catch
            {
                SrcPortNumber = 2101;
            }
            
        }

        //--------------------------------------------------------------
        // 関 数 名：GetDefaultTitle
        // 処　　理：デフォルトのタイトルを取得する
        // 引　　数：なし
        // 戻 り 値：デフォルトのタイトル
        // 備　　考：HL記生使用時とDB記生使用時で読み取っていた空のTitleをデフォルトタイトルに変えたため，
        //           保存してたプロファイルを読み込むと，無条件に空だったタイトルが
        //           デフォルトタイトルで呼ばれてしまう．
        //--------------------------------------------------------------

        public override string GetDefaultTitle()
        {
            // Returns the same resource string as CommandName; ReadIniFile uses it for an empty
            // Title.
            return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdULPLCProgram;
        }
    }
}
