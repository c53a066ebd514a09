// STAND-IN: the maker's yearly licence decoder (LicRoczna) is not part of this source and cannot be
// had. This stand-in keeps only the members F_Main calls and refuses every licence number, so the
// licence check stays in force and the program runs in its 5-run demo mode.
namespace lanroVio
{
  public class LicRoczna
  {
    /// <summary>
    /// The licence number and the NIP it was issued for, set only by a number that decodes.
    /// </summary>
    public string NumerLic { get; private set; }
    public string NIP { get; private set; }

    /// <summary>
    /// Refuses every number: no licence can be decoded without the maker's decoder.
    /// </summary>
    public bool DecodeLic(string numer)
    {
      return false;
    }
  }
}
