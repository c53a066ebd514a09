using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace lanroVio
{
  /// <summary>
  /// Kind of login an account uses.
  /// </summary>
  public enum TypesOfLogin
  {
    Admin,
    User,
    Serwis
  }

  /// <summary>
  /// Access level granted to a user.
  /// </summary>
  public enum TypesOfRights
  {
  Full, ReadOnly, None
  }
}
