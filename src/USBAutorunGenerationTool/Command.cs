namespace USBAutorunGenerationTool
{
    /// <summary>
    /// One command of the definition file. The base keeps what the five commands share: the
    /// title, written to section COMMAND_&lt;num&gt;, and whether the command is registered.
    /// </summary>
    public abstract class Command
    {
        private string _title = "";
        private bool _modified = false;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public bool Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        public abstract string CommandName { get; }

        public abstract void SetData(MyUserControl userControl);

        public abstract string GetDefaultTitle();

        public virtual Profile SetIniFile(int num, Profile prof)
        {
            // Escaped before it is quoted, so a line break is stored as \n on the key's one line.
            prof.SetProfileValue(GLOBAL.Section_COMMAND + num, GLOBAL.Key_title, GLOBAL.AddDoubleQuotation(GLOBAL.AddEscapeChars(Title)));
            return prof;
        }

        public virtual Command ReadIniFile(int num, Profile prof)
        {
            string title = GLOBAL.TrimForReadIniFile(prof.GetProfileValue(GLOBAL.Section_COMMAND + num, GLOBAL.Key_title));
            title = GLOBAL.ReduceEscapeChars(GLOBAL.ReduceDoubleQuotation(title));
            // A missing title reads as empty; the subclass then gives its default title.
            Title = title ?? "";
            // A command read from the file counts as registered.
            Modified = true;
            return this;
        }
    }
}
