/*
 * Two enumerations: the kinds of login and the levels of access rights.
 */
namespace lanroVio
{
  public enum TypesOfLogin
  {
    Admin,
    User,
    Serwis
  }

  public enum TypesOfRights
  {
  Full, ReadOnly, None
  }
}
