namespace USBAutorunGenerationTool
{
    /// <summary>
    /// Makes the command that a command name of the definition file stands for.
    /// </summary>
    public static class CommandFactory
    {
        /// <summary>
        /// null, for an empty slot, gives an unmodified DownloadNVProjectCommand, the first entry
        /// of the settings dialog's command list.
        /// </summary>
        public static Command Create(string name)
        {
            switch (name)
            {
                case GLOBAL.Value_PRO_UPLOAD:
                    return new UploadNVProjectCommand();
                case GLOBAL.Value_FILE_COPY:
                    return new CopyDataCommand();
                case GLOBAL.Value_LDR_DOWNLOAD:
                    return new DownloadPLCProgramCommand();
                case GLOBAL.Value_LDR_UPLOAD:
                    return new UploadPLCProgramCommand();
                default:
                    return new DownloadNVProjectCommand();
            }
        }
    }
}
