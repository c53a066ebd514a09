/*
 * Classes here map a monthly VAT XML file to objects for XmlSerializer. A vat root holds dokument
 * entries. Each dokument holds scenariusz entries, which carry stawki rate lines, plus one
 * kontrahent and an atrybuty list. Money amounts are decimal properties that the serializer
 * ignores, each paired with a string property that the serializer uses instead. That string always
 * writes two decimals with the invariant culture, so the separator is a dot. When read text does
 * not parse, the decimal keeps its previous value. Every other field is a string and passes
 * through unchanged.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;

namespace RekordVAT
{ /// <summary>
  /// Root of the monthly REKORD VAT file: the company and period as attributes, one dokument element
  /// per document.
  /// </summary>
  public class vat
  { [XmlAttribute]  public string nazwa_podmiotu { get; set; }
    [XmlAttribute]  public string miesiac        { get; set; }
    [XmlAttribute]  public string rok            { get; set; }
    [XmlAttribute]  public string status_vat     { get; set; }
    /// <summary>
    /// XmlElement on a list writes one dokument element per entry directly under the root, with no
    /// wrapper element; a null list writes nothing.
    /// </summary>
    [XmlElement (ElementName = "dokument")] public List<vatDokument> dokument { get; set; }
  }

  /// <summary>
  /// One document: its scalar fields as attributes, then the scenariusz, kontrahent and atrybuty
  /// elements, in that order.
  /// </summary>
  public class vatDokument
  { [XmlAttribute]  public string data_faktury     { get; set; }
    [XmlAttribute]  public string data_vat         { get; set; }
    [XmlAttribute]  public string data_wplywu      { get; set; }
    [XmlAttribute]  public string data_zs          { get; set; }
    [XmlAttribute]  public string numer            { get; set; }
    [XmlAttribute]  public string rejestr_typ      { get; set; }
    [XmlAttribute]  public string opis             { get; set; }
    [XmlAttribute]  public string typ_dowodu       { get; set; }
    [XmlAttribute]  public string nr_dowodu        { get; set; }
    [XmlAttribute]  public string przedmiot_uslugi { get; set; }
    /// <summary>
    /// As with the root's list, each scenariusz entry becomes its own element inline under
    /// dokument, with no enclosing element.
    /// </summary>
    [XmlElement (ElementName = "scenariusz")] public List<vatDokumentScenariusz> scenariusz { get; set; }
    /// <summary>
    /// This property has no attribute marker, so it is read and written as a child element named
    /// kontrahent.
    /// </summary>
    public vatDokumentKontrahent kontrahent { get; set; }
    /// <summary>
    /// Written as an atrybuty element whose children come from the list inside vatAtrybutLista.
    /// </summary>
    public vatAtrybutLista atrybuty { get; set; }
  }

  public class vatDokumentKontrahent
  { 
    [XmlAttribute]  public string nip        { get; set; }
    [XmlAttribute]  public string nazwa      { get; set; }
    [XmlAttribute]  public string kraj       { get; set; }
    [XmlAttribute]  public string kod_pocztowy   { get; set; }
    [XmlAttribute]  public string miasto     { get; set; }
    [XmlAttribute]  public string ulica      { get; set; }
    [XmlAttribute]  public string numer      { get; set; }
  }

  public class  vatAtrybutLista
  {
    /// <summary>
    /// This public field starts as an empty list, so deserializing appends atrybut items to it and
    /// serializing never meets a null list.
    /// </summary>
    [XmlElement (ElementName = "atrybut")] public List<vatDokumentAtrybut > atrybut = new List<vatDokumentAtrybut>();
  }

  public class vatDokumentScenariusz
  { 
    /*  
    <scenariusz nazwa="P03 - VAT od nabyć wspólnotowych - US NIE odliczony" vat_pre="0" total_pre="2288.31" total_pre_wss="0"  paliwo="0" vatsprz="0" inwestycja="0" kwota_brutto="2288.31" kwota_vat="0" kwota_netto="2288.31" podmiot_regon="" rejestr_symbol="US"
     pozycje_kalk="1">
      <stawki>
        <stawka symbol="23" kwota_netto="1860.29" kwota_vat="427.87" kwota_brutto="2288.16"/>
      </stawki>
    </scenariusz>
    */
    
    [XmlIgnore] public decimal vat_pre {get; set;}
    [XmlAttribute (AttributeName = "vat_pre")] 
    public string vat_preString 
      { 
      // The getter rounds to two places under the invariant culture. For example, 0 becomes "0.00"
      // and 2288.31 stays "2288.31", whatever the machine's locale.
      get { return vat_pre.ToString("F2", CultureInfo.InvariantCulture); }
      // If the text is null or does not parse, nothing is assigned, so vat_pre keeps its previous
      // value, which is 0 on a fresh instance.
      set {  decimal s = new decimal ();  if (decimal.TryParse( value, out s )){ vat_pre = s;}  }
      }

    [XmlIgnore]  public decimal total_pre { get; set; }
    [XmlAttribute (AttributeName = "total_pre")] 
    public string total_preString 
      { 
      get { return total_pre.ToString("F2", CultureInfo.InvariantCulture); }
      set {  decimal s = new decimal ();  if (decimal.TryParse( value, out s )){ total_pre = s;}  }
      }

    [XmlIgnore ] public decimal total_pre_wss { get; set; }
    [XmlAttribute (AttributeName = "total_pre_wss")] 
    public string total_pre_wssString 
      { 
      get { return total_pre_wss.ToString("F2", CultureInfo.InvariantCulture); }
      set {  decimal s = new decimal ();  if (decimal.TryParse( value, out s )){ total_pre_wss = s;}  }
      }
    
    /// <summary>
    /// These three flags are kept as raw strings and get no numeric formatting or parsing.
    /// </summary>
    [XmlAttribute]      public string paliwo { get; set; }
    [XmlAttribute]      public string vatsprz { get; set; }
    [XmlAttribute]      public string inwestycja { get; set; }

    [XmlIgnore]  public decimal kwota_brutto { get; set; }
    [XmlAttribute (AttributeName = "kwota_brutto")] 
    public string kwota_bruttoString 
      { 
      get { return kwota_brutto.ToString("F2", CultureInfo.InvariantCulture); }
      set {  decimal s = new decimal ();  if (decimal.TryParse( value, out s )){ kwota_brutto = s;}  }
      }
    [XmlIgnore]  public decimal kwota_vat { get; set; }
    [XmlAttribute (AttributeName = "kwota_vat")] 
    public string kwota_vatString 
      { 
      get { return kwota_vat.ToString("F2", CultureInfo.InvariantCulture); }
      set {  decimal s = new decimal ();  if (decimal.TryParse( value, out s )){ kwota_vat = s;}  }
      }
    [XmlIgnore]  public decimal kwota_netto { get; set; }
    [XmlAttribute (AttributeName = "kwota_netto")] 
    public string kwota_nettoString 
      { 
      get { return kwota_netto.ToString("F2", CultureInfo.InvariantCulture); }
      set {  decimal s = new decimal ();  if (decimal.TryParse( value, out s )){ kwota_netto = s;}  }
      }

    /// <summary>
    /// Without an XmlAttribute marker, this value is read and written as a child element named
    /// podmiot_regon.
    /// </summary>
    public string podmiot_regon { get; set; }
    [XmlAttribute] public string rejestr_symbol  { get; set; }

    /// <summary>
    /// XmlArrayItem makes stawki a wrapper element holding one stawka element per item.
    /// IsNullable=false means null items are left out instead of being written as nil elements.
    /// </summary>
    [XmlArrayItem("stawka", IsNullable=false)]
    public List<vatDokumentStawka> stawki  { get; set; }
  }

  public class vatDokumentStawka
  { private string symbolField;
    private decimal kwota_nettoField;
    private decimal kwota_vatField;
    private decimal kwota_bruttoField;
    [XmlAttribute] public string symbol
        {  get {  return this.symbolField;  }  set { this.symbolField = value; } }
    [XmlIgnore] public decimal kwota_netto
      {  get {  return this.kwota_nettoField;  }  set { this.kwota_nettoField = value; } }
    [XmlAttribute (AttributeName = "kwota_netto")] 
      public string kwota_nettoString
      {    get {  return kwota_nettoField.ToString("F2", CultureInfo.InvariantCulture);    }
           // A failed parse leaves kwota_nettoField untouched, so a bad attribute silently keeps
           // the earlier amount.
           set { decimal s = new decimal (); if (decimal.TryParse(value, out s)) { kwota_nettoField = s; } }
      }
    [XmlIgnore] public decimal kwota_vat
      {  get {  return this.kwota_vatField;  }  set { this.kwota_vatField = value; } }
    [XmlAttribute (AttributeName = "kwota_vat")] 
      public string kwota_vatString
      {    get {  return kwota_vatField.ToString("F2", CultureInfo.InvariantCulture);    }
           set { decimal s = new decimal (); if (decimal.TryParse(value, out s)) { kwota_vatField = s; } }
      }
    [XmlIgnore] public decimal kwota_brutto
      { get {  return this.kwota_bruttoField;  } set { this.kwota_bruttoField = value; } }
    [XmlAttribute (AttributeName = "kwota_brutto")] 
      public string kwota_bruttoString
      {    get {  return kwota_bruttoField.ToString("F2", CultureInfo.InvariantCulture);    }
           set { decimal s = new decimal (); if (decimal.TryParse(value, out s)) { kwota_bruttoField = s; } }
      }
  }

  /// <summary>
  /// Only a symbol attribute is carried for each atrybut element.
  /// </summary>
  public class vatDokumentAtrybut
    {
    [XmlAttribute]public string symbol { get; set; }
    }
}
