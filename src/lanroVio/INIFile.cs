using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace lanroVio
{
  /// <summary>
  /// Reads and writes "key=value" lines under "[section]" headers of an INI file, in managed code,
  /// as the Windows profile functions do: section and key names ignore case.
  /// </summary>
  public static class INIFile
  {
    /// <summary>
    /// Gives the value, or an empty string where the file, section or key is missing.
    /// </summary>
    public static string ReadValue(string section, string key, string file)
    {
      if (!File.Exists(file))
        return string.Empty;
      string[] lines = File.ReadAllLines(file, Encoding.UTF8);
      int sectionEnd;
      int idx = FindKey(lines, section, key, out sectionEnd);
      return idx < 0 ? string.Empty : lines[idx].Substring(lines[idx].IndexOf('=') + 1).Trim();
    }

    /// <summary>
    /// Creates the file, the section or the key where missing, else replaces the value.
    /// </summary>
    public static void WriteValue(string section, string key, string value, string file)
    {
      List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file, Encoding.UTF8)) : new List<string>();
      int sectionEnd;
      int idx = FindKey(lines, section, key, out sectionEnd);
      string line = key + "=" + value;
      if (idx >= 0)
        lines[idx] = line;
      else if (sectionEnd >= 0)
        lines.Insert(sectionEnd, line);
      else
      {
        lines.Add("[" + section + "]");
        lines.Add(line);
      }
      File.WriteAllLines(file, lines);
    }

    /// <summary>
    /// Gives the line of the key, or -1; sectionEnd is the line after the section's last entry, or
    /// -1 where the section is missing.
    /// </summary>
    private static int FindKey(IList<string> lines, string section, string key, out int sectionEnd)
    {
      sectionEnd = -1;
      bool inSection = false;
      for (int i = 0; i < lines.Count; i++)
      {
        string line = lines[i].Trim();
        if (line.StartsWith("[") && line.EndsWith("]"))
        {
          if (inSection)
            break;
          inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
          if (inSection)
            sectionEnd = i + 1;
        }
        else if (inSection && line.Length > 0)
        {
          sectionEnd = i + 1;
          int eq = line.IndexOf('=');
          if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
            return i;
        }
      }
      return -1;
    }
  }
}
