/*
 * Holds the settings of a PLC program download command and moves them between the editing control
 * and an INI profile. SetData copies values from a DownloadPLCProgramCommandUC. SetIniFile writes
 * them as keys of a COMMAND_<num> section, and ReadIniFile rebuilds them from such a section,
 * replacing missing or out-of-range values with defaults. The destination is either a serial
 * interface, identified by a network number alone, or Ethernet. For Ethernet,
 * DstStationNoOrIPAddress selects between the network-number form and the IP-address-and-port
 * form, and that selector decides which keys are written.
 */
using System;
using System.Windows.Forms;

using System.IO;
using Properties = USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{		
	class DownloadPLCProgramCommand : Command
	{
        private String _srcDrive;
	    private String _srcPath;
	    private int _dstNetworkNumber;
	    private String _dstInterfaceConnectedWithPLC;
        private String _dstIPAddress;
        private int _dstPortNumber;
        private int _dstStationNoOrIPAddress;// 0=not use 1=use station No 2=use IPAddress.
	    
	    /// <summary>
	    /// The station/IP selector is not set here, so it starts at 0. DstIPAddress starts as null,
	    /// and ReadIniFile's fallback checks it to decide whether the IP form applies.
	    /// </summary>
	    public DownloadPLCProgramCommand()
	    {
	        _srcDrive = "";
	        _srcPath = "";
	        _dstNetworkNumber = 0;
	        _dstInterfaceConnectedWithPLC = "";
	        _dstIPAddress = null;
	        _dstPortNumber = 0;
	    }
	    
	    public String SrcDrive
	    {
	        get { return _srcDrive; }
	        set { _srcDrive = value; }
	    }
	    
	    public String SrcPath 
	    {
			get { return _srcPath; }
	        set { _srcPath = value; }
	    }

        public int DstNetworkNumber
	    {
	        get { return _dstNetworkNumber; }
	        set { _dstNetworkNumber = value; }
	    }
	    
	    public String DstInterfaceConnectedWithPLC
	    {
			get{ return _dstInterfaceConnectedWithPLC; }
			set{ _dstInterfaceConnectedWithPLC = value; }
	    }
		public int DstStationNoOrIPAddress 
		{
			get{ return _dstStationNoOrIPAddress; }
			set{ _dstStationNoOrIPAddress = value; }
   		}
		public String DstIPAddress
		{
			get{ return _dstIPAddress; }
			set{ _dstIPAddress = value; }
		}
		public int DstPortNumber 
		{
			get{ return _dstPortNumber; }
			set{ _dstPortNumber = value; }
		}
        #region Command Implementation
	    public override String CommandName{
	    	get{
	    		return Properties.Resources.cmdDLPLCProgram;
	    	}
	    }
	    
	    /// <summary>
	    /// The user control must be a DownloadPLCProgramCommandUC. Ethernet with the station-number
	    /// option stores the network number; Ethernet with the IP option stores the address and
	    /// port. Every other case, including Ethernet with neither option set, stores only the
	    /// network number and leaves the selector at its previous value.
	    /// </summary>
	    public override void SetData(MyUserControl userControl)
	    {
	    	 this.SrcDrive = ((DownloadPLCProgramCommandUC)userControl).SrcDrive;
             this.SrcPath = ((DownloadPLCProgramCommandUC)userControl).SrcPath;
             this.DstInterfaceConnectedWithPLC = ((DownloadPLCProgramCommandUC)userControl).InterfaceConnectedWithPLC;
             
             // för DstNetworkNumber ska sättas även när DstInterfaceConnectedWithPLC är Eternet men "Use Statioin number" är "false"
             if (DstInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet &&
                ((DownloadPLCProgramCommandUC)userControl).UseStationNumber == true)
             {
                DstNetworkNumber = ((DownloadPLCProgramCommandUC)userControl).NetworkNumber;
                DstStationNoOrIPAddress = GLOBAL.StationNo_Checked;
             }
             else if (DstInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet &&
                ((DownloadPLCProgramCommandUC)userControl).UseIPAdress == true)
             {
                DstIPAddress = ((DownloadPLCProgramCommandUC)userControl).IPAdress;
                DstPortNumber = ((DownloadPLCProgramCommandUC)userControl).PortNumber;
                DstStationNoOrIPAddress = GLOBAL.IPAddress_Checked;
             }
             else
             {
                // Use station number
                DstNetworkNumber = ((DownloadPLCProgramCommandUC)userControl).NetworkNumber;
             }
                // compated with NetWorkServices.ini manual rev P.21 
	    	
	    }
	    /// <summary>
	    /// The base writes its keys first, and this method adds destination keys to the same
	    /// section, e.g. "COMMAND_3" for num 3. The network number is written for the Ethernet
	    /// station form and for every non-Ethernet interface; address and port are written only for
	    /// the Ethernet IP form. An Ethernet selector of 0 falls to the last branch and so also
	    /// writes dst_net_no.
	    /// </summary>
	    public override Profile SetIniFile(int num, Profile prof)
	    {
	    	base.SetIniFile(num, prof);
	    	
	    	String sectionCommandNum = "COMMAND_" + num.ToString(); 
            
            if (DstInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && DstStationNoOrIPAddress == GLOBAL.StationNo_Checked)
            {
                prof.SetProfileValue(sectionCommandNum, "dst_net_no", DstNetworkNumber.ToString());
            }
            else if (DstInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet && DstStationNoOrIPAddress == GLOBAL.IPAddress_Checked)
            {
                prof.SetProfileValue(sectionCommandNum, "dst_plc_port", DstPortNumber.ToString());
                prof.SetProfileValue(sectionCommandNum, "dst_plc_ip", DstIPAddress);
            }
            else 
            {   // eCOM, COM1, COM2 にはdst_net_noのみ
                prof.SetProfileValue(sectionCommandNum, "dst_net_no", DstNetworkNumber.ToString());
            }
	    	
	    	// Ethernet is saved under the literal ETHER, which ReadIniFile maps back; serial
	    	// interfaces are saved under their own names.
	    	if(DstInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet)
	    		prof.SetProfileValue(sectionCommandNum, "dst_port", "ETHER");
	    	else
	    		prof.SetProfileValue(sectionCommandNum, "dst_port", DstInterfaceConnectedWithPLC);
	    	
            // The drive is turned into its root directory and placed before the relative path, and
            // the whole value is quoted.
            prof.SetProfileValue(sectionCommandNum, "src_path", GLOBAL.AddDoubleQuotation(GLOBAL.GetRootDirectory(SrcDrive) + SrcPath));
            
	    	prof.SetProfileValue(sectionCommandNum, "command", "LDR_DOWNLOAD");
	    	
            return prof;
	    }

	    /// <summary>
	    /// Fills this instance in place and returns it. A dst_port that is absent or not recognised
	    /// is read as COM1.
	    /// </summary>
	    public override Command ReadIniFile(int num, Profile prof)
	    {
	    	String sectionCommand = "COMMAND_" + num.ToString(); 
	    	
             String tmpSrcPath = prof.GetProfileValue(sectionCommand, "src_path");            
             // Cleans up in order: trim, strip quotes, then drop leading ASCII and full-width
             // (ideographic) spaces left inside the quotes.
             tmpSrcPath =  GLOBAL.TrimForReadIniFile(tmpSrcPath);                 
             tmpSrcPath = GLOBAL.ReduceDoubleQuotation(tmpSrcPath);
             tmpSrcPath = tmpSrcPath.TrimStart(new char[]{' ', '　'});

             // A value with no path root cannot be split into drive and path, so the default drive
             // and an empty path are used. Otherwise the root picks the drive, and the rest,
             // trimmed of spaces, becomes SrcPath.
             if (tmpSrcPath == null || tmpSrcPath == "" || GLOBAL.GetPathRoot(tmpSrcPath) == "")
             {
                 SrcDrive = GLOBAL.GetDrive(null);
                 SrcPath = "";
             }
             else
             {
                 SrcDrive = GLOBAL.GetDrive(GLOBAL.GetPathRoot(tmpSrcPath));
                 SrcPath = tmpSrcPath.Substring(GLOBAL.GetPathRoot(tmpSrcPath).Length).Trim(new char[] { ' ' });
             }

	    	String iface = prof.GetProfileValue(sectionCommand, "dst_port");
	    	if(iface == "COM1" || iface == "COM2"){
	    		DstInterfaceConnectedWithPLC = iface;
	    	}
	    	else if(iface == "ETHER"){
	    		DstInterfaceConnectedWithPLC = GLOBAL.Interface_Ethernet;
	    	}
	    	else
	    		DstInterfaceConnectedWithPLC = "COM1";
            
            // Both dst_plc_ip and dst_net_no are read first. Any exception in the try, such as
            // int.Parse failing on a missing or non-numeric dst_net_no, moves to the catch.
            if (DstInterfaceConnectedWithPLC == GLOBAL.Interface_Ethernet)
            {
                // パラメータが両方あったら後に書いたインターフェイスの形式を取る ver P.7
                try
                {
                    DstIPAddress = prof.GetProfileValue(sectionCommand, "dst_plc_ip");
                    DstNetworkNumber = int.Parse(prof.GetProfileValue(sectionCommand, "dst_net_no"));

                    int ip_line = prof.GetProfileValueLineNumber(sectionCommand, "dst_plc_ip");
                    int sn_line = prof.GetProfileValueLineNumber(sectionCommand, "dst_net_no");

                    // When both keys are present, their line order in the section decides the
                    // form: the IP form is used when dst_plc_ip sits on the higher line number.
                    if (sn_line < ip_line)  // 数値が小さい程前に記述されている
                    {
                        ReadIPAddress(prof, sectionCommand);
                    }
                    else    // ip_line < sn_line
                    {
                        ReadStationNo();
                    }
                }
                catch
                {
                    // The fallback uses the IP form when an address was read before the failure,
                    // otherwise the station form, and as a last resort network number 0.
                    if (DstIPAddress != null)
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
                            this.DstStationNoOrIPAddress = GLOBAL.StationNo_Checked;
                            this.DstNetworkNumber = 0;
                        }
                    }
                }
            }
            else    // dst_interface == COM1, COM2
            {
                try
                {
                    // This serial branch never sets the selector. A parsed number is clamped into
                    // 0..MaxNetworkNumber, so -3 becomes 0; an unparsable value becomes 0.
                    DstNetworkNumber = int.Parse(prof.GetProfileValue(sectionCommand, "dst_net_no"));

                    if (DstNetworkNumber < 0)
                    {
                        DstNetworkNumber = 0;
                    }
                    if (GLOBAL.MaxNetworkNumber < DstNetworkNumber)
                    {
                        DstNetworkNumber = GLOBAL.MaxNetworkNumber;
                    }
                }
                catch
                {
                    DstNetworkNumber = 0;
                }
            }
			
            // The base reads the common keys after the destination ones; an empty title then gets
            // the command's resource name.
            base.ReadIniFile(num, prof);
            if (this.Title == "") this.Title = GetDefaultTitle();
            return this;
	   }
        void ReadStationNo() // (1)station Noが有効
        {
            DstStationNoOrIPAddress = GLOBAL.StationNo_Checked;
            // Out-of-range numbers are reset to 0 rather than clamped, so 16 becomes 0.
            if (DstNetworkNumber < 0 || 15 < DstNetworkNumber)
                DstNetworkNumber = 0;
        }
        void ReadIPAddress(Profile prof, String sectionCommand) // (2)IPAddressが有効
        {
            DstStationNoOrIPAddress = GLOBAL.IPAddress_Checked;
            // An address that fails validation is replaced by a fixed default.
            if (Validator.ValidateIPAddress(DstIPAddress) == false) DstIPAddress = "192.168.0.1";

            try
            {
                // A port that fails to parse, or one outside 0..65535 such as 70000, becomes 2101.
                DstPortNumber = int.Parse(prof.GetProfileValue(sectionCommand, "dst_plc_port"));
                if (DstPortNumber < 0 || 65535 < DstPortNumber)
                    DstPortNumber = 2101;   // P.7 (3)より
            }
            catch
            {
                DstPortNumber = 2101;
            }
        }

	   public override String GetDefaultTitle(){
	   		return Properties.Resources.cmdDLPLCProgram;
	   }
        #endregion
	}
}
