using System;
using System.IO;

namespace lanroVio
{
  /// <summary>
  /// The folder company\application under the common application data folder (shared by all users
  /// of the machine), created when missing.
  /// </summary>
  public class CommonApplicationData
  {
    public CommonApplicationData(string companyFolder, string applicationFolder)
    {
      ApplicationFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyFolder, applicationFolder);
      Directory.CreateDirectory(ApplicationFolderPath);
    }

    public string ApplicationFolderPath { get; private set; }
  }
}
