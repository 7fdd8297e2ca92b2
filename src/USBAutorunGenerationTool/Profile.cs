using System;
using System.Collections.Generic;
using System.Text;

namespace USBAutorunGenerationTool
{
    /// <summary>
    /// The definition file as plain INI lines, [SECTION] and key=value, read and written through
    /// FileIO in Encode. Lines end in CR LF, as the panel reads them.
    /// </summary>
    public class Profile
    {
        private const string NewLine = "\r\n";

        private string _filePath;
        private List<string> _lines = new List<string>();
        private Encoding _encode;

        public Encoding Encode
        {
            get { return _encode; }
            set { _encode = value; }
        }

        /// <summary>
        /// A missing file gives an empty profile, which WriteProfile creates.
        /// </summary>
        public void Open(string filePath)
        {
            _filePath = filePath;
            _lines = new List<string>();

            string text = new FileIO { Encode = _encode.WebName }.FileRead(filePath);
            if (!string.IsNullOrEmpty(text))
            {
                _lines.AddRange(text.Split(new string[] { NewLine, "\n" }, StringSplitOptions.None));
                // The break after the last line leaves an empty entry that is no line.
                if (text.EndsWith("\n"))
                {
                    _lines.RemoveAt(_lines.Count - 1);
                }
            }
        }

        /// <summary>
        /// The text after '=' with the white space around it trimmed, or null when the key is absent.
        /// </summary>
        public string GetProfileValue(string section, string key)
        {
            int line = GetProfileValueLineNumber(section, key);
            if (line < 0)
            {
                return null;
            }
            return _lines[line].Substring(_lines[line].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key in place, or adds it at the end of its section; a new section goes to
        /// the end of the file.
        /// </summary>
        public void SetProfileValue(string section, string key, string value)
        {
            string entry = key + "=" + value;
            int line = GetProfileValueLineNumber(section, key);
            if (line >= 0)
            {
                _lines[line] = entry;
                return;
            }

            int end = -1;
            string current = null;
            for (int i = 0; i < _lines.Count; i++)
            {
                string name = GetSectionName(_lines[i]);
                if (name != null)
                {
                    current = name;
                }
                if (IsSection(current, section) && _lines[i].Trim() != "")
                {
                    end = i;
                }
            }

            if (end < 0)
            {
                _lines.Add("[" + section + "]");
                _lines.Add(entry);
            }
            else
            {
                _lines.Insert(end + 1, entry);
            }
        }

        /// <summary>
        /// The zero-based line of the key in the file, or -1 when it is absent.
        /// </summary>
        public int GetProfileValueLineNumber(string section, string key)
        {
            string current = null;
            for (int i = 0; i < _lines.Count; i++)
            {
                string name = GetSectionName(_lines[i]);
                if (name != null)
                {
                    current = name;
                    continue;
                }
                int equal = _lines[i].IndexOf('=');
                if (IsSection(current, section) && equal > 0 &&
                    string.Equals(_lines[i].Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public void WriteProfile()
        {
            StringBuilder text = new StringBuilder();
            foreach (string line in _lines)
            {
                text.Append(line).Append(NewLine);
            }
            new FileIO { Encode = _encode.WebName }.FileWrite(_filePath, text.ToString(), false);
        }

        private static string GetSectionName(string line)
        {
            string trimmed = line.Trim();
            if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
            {
                return trimmed.Substring(1, trimmed.Length - 2).Trim();
            }
            return null;
        }

        private static bool IsSection(string current, string section)
        {
            return string.Equals(current, section, StringComparison.OrdinalIgnoreCase);
        }
    }
}
