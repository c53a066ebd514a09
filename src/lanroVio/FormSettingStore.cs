using System.IO;
using System.Windows.Forms;

namespace lanroVio
{
  /// <summary>
  /// Settings kept in the program's settings INI, "Ustawienia\&lt;exe name&gt;.ini" beside the exe (the
  /// file F_Main names), so every form of the program reads what another saved.
  /// </summary>
  public class FormSettingStore
  {
    private const string GlobalSection = "Global";
    private readonly string iniFile;

    /// <summary>
    /// formName is the form that uses the store; the global settings are the same for every form.
    /// </summary>
    public FormSettingStore(string formName)
    {
      iniFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Ustawienia\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini");
    }

    /// <summary>
    /// Gives the saved value, or defaultValue for a key never saved.
    /// </summary>
    public string GetGlobalAppSettingValue(string key, string defaultValue)
    {
      string value = INIFile.ReadValue(GlobalSection, key, iniFile);
      return value.Length == 0 ? defaultValue : value;
    }

    public void SetGlobalAppSettingValue(string key, string value)
    {
      INIFile.WriteValue(GlobalSection, key, value, iniFile);
    }
  }
}
