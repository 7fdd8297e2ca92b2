/*
 * Keeps a file-copy command's source and destination as a drive plus a path, takes them from its
 * editor control, and writes them to or reads them from a "COMMAND_<num>" section of a Profile.
 * SetIniFile stores each end as one quoted string made of the drive's root directory and the path,
 * tagged "FILE_COPY". ReadIniFile reverses this: it trims and unquotes each string, splits off the
 * path root, and maps that root back to a drive. The base ReadIniFile runs only after both paths
 * are parsed, and an empty Title then falls back to GetDefaultTitle.
 */
using System.IO;

namespace USBAutorunGenerationTool
{
	public class CopyDataCommand : Command
	{
		private string _srcDrive;

		private string _srcPath;

		private string _dstDrive;

		private string _dstFolderPath;

		public CopyDataCommand()
		{
			_srcDrive = "";
			_srcPath = "";
			_dstDrive = "";
			_dstFolderPath = "";
		}

		public string SrcDrive
		{
			get
			{
				return _srcDrive;
			}
			set
			{
				_srcDrive = value;
			}
		}

		public string SrcPath
		{
			get
			{
				return _srcPath;
			}
			set
			{
				_srcPath = value;
			}
		}

		public string DstDrive
		{
			get
			{
				return _dstDrive;
			}
			set
			{
				_dstDrive = value;
			}
		}

		public string DstFolderPath
		{
			get
			{
				return _dstFolderPath;
			}
			set
			{
				_dstFolderPath = value;
			}
		}

		public override string CommandName
		{
			get
			{
				return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdCopyData;
			}
		}

		public override void SetData(MyUserControl userControl)
		{
			// The control must be a CopyDataCommandUC; any other type makes these casts throw
			// InvalidCastException.
			SrcDrive = ((CopyDataCommandUC)userControl).SrcDrive;
			DstDrive = ((CopyDataCommandUC)userControl).DstDrive;
			SrcPath = ((CopyDataCommandUC)userControl).SrcPath;
			DstFolderPath = ((CopyDataCommandUC)userControl).DstFolderPath;
		}

		public override Profile SetIniFile(int num, Profile prof)
		{
			base.SetIniFile(num, prof);
			// For num 3 the section is "COMMAND_3"; ReadIniFile builds the same name, so both
			// sides must match.
			string section = "COMMAND_" + num;
			// The root and folder path are joined without adding a separator, so any separator
			// comes from GetRootDirectory's result or from DstFolderPath.
			prof.SetProfileValue(section, "dst_path", GLOBAL.AddDoubleQuotation(GLOBAL.GetRootDirectory(DstDrive) + DstFolderPath));
			prof.SetProfileValue(section, "src_path", GLOBAL.AddDoubleQuotation(GLOBAL.GetRootDirectory(SrcDrive) + SrcPath));
			prof.SetProfileValue(section, "command", "FILE_COPY");
			return prof;
		}

		public override Command ReadIniFile(int num, Profile prof)
		{
			string section = "COMMAND_" + num;
			string srcPathWithDrive = prof.GetProfileValue(section, "src_path");
			string dstPathWithDrive = prof.GetProfileValue(section, "dst_path");
			srcPathWithDrive = GLOBAL.TrimForReadIniFile(srcPathWithDrive);
			dstPathWithDrive = GLOBAL.TrimForReadIniFile(dstPathWithDrive);
			srcPathWithDrive = GLOBAL.ReduceDoubleQuotation(srcPathWithDrive);
			dstPathWithDrive = GLOBAL.ReduceDoubleQuotation(dstPathWithDrive);
			// Strips half-width and full-width (U+3000) leading spaces so GetPathRoot sees the
			// root.
			srcPathWithDrive = srcPathWithDrive.TrimStart(' ', '\u3000');
			dstPathWithDrive = dstPathWithDrive.TrimStart(' ', '\u3000');

			// A missing or empty value, or one with no path root, falls back to the drive
			// GLOBAL.GetDrive(null) gives and an empty path.
			if (srcPathWithDrive == null || srcPathWithDrive == "" || GLOBAL.GetPathRoot(srcPathWithDrive) == "")
			{
				SrcDrive = GLOBAL.GetDrive(null);
				SrcPath = "";
			}
			else
			{
				SrcDrive = GLOBAL.GetDrive(GLOBAL.GetPathRoot(srcPathWithDrive));
				// Whatever follows the root, minus outer half-width spaces, becomes the relative
				// path.
				SrcPath = srcPathWithDrive.Substring(GLOBAL.GetPathRoot(srcPathWithDrive).Length).Trim(' ');
			}
			if (dstPathWithDrive == null || dstPathWithDrive == "" || GLOBAL.GetPathRoot(dstPathWithDrive) == "")
			{
				DstDrive = GLOBAL.GetDrive(null);
				DstFolderPath = "";
			}
			else
			{
				DstDrive = GLOBAL.GetDrive(GLOBAL.GetPathRoot(dstPathWithDrive));
				DstFolderPath = dstPathWithDrive.Substring(GLOBAL.GetPathRoot(dstPathWithDrive).Length).Trim(' ');
			}
			base.ReadIniFile(num, prof);
			if (Title == "")
			{
				Title = GetDefaultTitle();
			}
			return this;
		}

		public override string GetDefaultTitle()
		{
			return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdCopyData;
		}
	}
}
