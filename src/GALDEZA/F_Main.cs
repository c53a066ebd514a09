/*
 * Converts a JPK_VAT XML file into a monthly vat document of either sales or purchases and saves
 * it as XML through XmlSerializer. The buttons call ConvertIt with 0 for sales or 1 for purchases.
 * ConvertIt reads its options from frmSettings, checks that the input covers exactly one calendar
 * month, builds one vatDokument per SprzedazWiersz or ZakupWiersz row, then serializes them
 * together. F_Main_Shown runs first when the form appears: it resolves the INI path, loops until a
 * licence decodes or the user cancels into demo mode, and keeps a run counter that limits demo
 * mode to five starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using lanroVio;
using RekordVAT;

namespace GALDEZA
{
    public partial class F_Main : Form
    {
        /// <summary>
        /// Per-form settings store, keyed by the form's Name; ConvertIt reads every conversion
        /// option through GetGlobalAppSettingValue on each call.
        /// </summary>
        private FormSettingStore frmSettings;
        /// <summary>
        /// Holds the decoded licence; after a successful DecodeLic its NumerLic and NIP fill the
        /// status label.
        /// </summary>
        LicRoczna licRoczna = new LicRoczna();
        /// <summary>
        /// Path of the INI file holding the licence number, set in F_Main_Shown and also passed to
        /// F_Licencja.
        /// </summary>
        string INIAppSettings = String.Empty;
        /// <summary>
        /// Separate file holding the demo run counter under section Reg, key RegNo.
        /// </summary>
        string APPDataFile = string.Empty;
        /// <summary>
        /// Set only when the user cancels the licence dialog; it switches on run counting and the
        /// demo label text.
        /// </summary>
        bool demoVersion=false;

        /// <summary>
        /// Order matters here: FormSettingStore is built from this.Name, which InitializeComponent
        /// sets to "F_Main", so the store must be created after that call.
        /// </summary>
        public F_Main()
        {
            InitializeComponent();
            frmSettings = new FormSettingStore(this.Name);
            this.Text += " wer. " + Application.ProductVersion;
        }

        /// <summary>
        /// rodzaj 0 converts the sales register and any other value converts purchases. The method
        /// returns early, writing nothing, on a wrong form code, bad or partial month dates, an
        /// empty register, or when the user declines a prompt or cancels a dialog. Any exception is
        /// shown in a message box, and since the output file is opened only after every row is
        /// built, a failure inside the row loop leaves no file.
        /// </summary>
        private void ConvertIt(int rodzaj)
        {
            int idxFormatAdresu;
            // A missing or non-numeric FormatAdresu leaves the index at 0, which falls to the
            // default case and puts the whole uppercased address in ulica.
            int.TryParse(frmSettings.GetGlobalAppSettingValue("FormatAdresu", "0"), out idxFormatAdresu);
            string[] split;
            char chrSeparator;
            // Only ";" and "," map to themselves; the default "spacja" or any other value gives a
            // space. Format 3 ignores this separator and always splits on a comma, then on spaces.
            string strSeparator = frmSettings.GetGlobalAppSettingValue("SeparatorAdresu", "spacja");
            string strAdresVAT = String.Empty;

            switch (strSeparator)
            {
                case ";":
                    chrSeparator = ';';
                    break;
                case ",":
                    chrSeparator = ',';
                    break;
                default:
                    chrSeparator = ' ';
                    break;
            }

            ////////////////////////////////////////////////////////////////////
            int[] idSprzedazNetto = new int[9] { 10, 11, 13, 15, 17, 19, 21, 22, 31 };
            // Parallel to idSprzedazNetto and symbolStawkiSprzedaz: the same index gives the net
            // field, its tax field (-1 when the net field has no paired tax field), and the rate
            // symbol written to the output.
            int[] idSprzedazVat = new int[9] { -1, -1, -1, 16, 18, 20, -1, -1, -1 };
            // Sales net fields K_10 to K_31; K_15, K_17 and K_19 have their tax in K_16, K_18 and
            // K_20, e.g. index 5 pairs K_19 with K_20 and symbol "23".
            string[] symbolStawkiSprzedaz = new string[9] { "ZW", "00", "00", "05", "08", "23", "00", "00", "  " };

            //K_23
            //K_25
            //K_27
            //K_29
            //K_32
            //K_34
            //K_42
            //K_44

            //K_24
            //K_26
            //K_28
            //K_30
            //K_33
            //K_35
            //K_43
            //K_45
            int[] idZakupNetto = new int[8] { 23, 25, 27, 29, 32, 34, 42, 44 };
            // Purchase net fields and their tax fields pair by index, e.g. K_23 with K_24 and K_44
            // with K_45.
            int[] idZakupVat = new int[8] { 24, 26, 28, 30, 33, 35, 43, 45 };
            ////////////////////////////////////////////////////////////////////

            string jpkNS = string.Empty;
            // Clearing the name makes the dialog open without the designer's "JPK_VAT" or the file
            // picked on a previous run.
            dlgOpen.FileName = string.Empty;

            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, XmlDocument does not fetch external DTDs or entities
                // referenced by the input file.
                doc.XmlResolver = null;
                try
                {
                    List<vatDokument> dokumenty = new List<vatDokument>();
                    doc.Load(dlgOpen.FileName);

                    // If the root element has a prefix such as "tns", every tag lookup below
                    // becomes "tns:KodFormularza" and so on, because GetElementsByTagName and the
                    // element indexers match the qualified name.
                    if (doc.DocumentElement.Prefix != string.Empty)
                        jpkNS = doc.DocumentElement.Prefix + ":";

                    // Only the first KodFormularza element is checked, and its text must equal
                    // "JPK_VAT" exactly, case included.
                    var jb = doc.GetElementsByTagName(jpkNS + "KodFormularza");
                    if (jb.Count > 0)
                    {
                        if (!jb[0].InnerText.Equals("JPK_VAT"))
                        {
                            MessageBox.Show("To nie jest prawidłowy plik JPK, prawidłowy to plik JPK_VAT, Twój: " + jb[0].InnerText, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    } else
                    {
                        MessageBox.Show("To nie jest prawidłowy plik JPK, prawidłowy to plik JPK_VAT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //Odczytaj miesiąc i rok dokumentów
                    DateTime dtOd = DateTime.Now;
                    DateTime dtDo = DateTime.Now;
                    jb = doc.GetElementsByTagName(jpkNS + "DataOd");
                    if (jb.Count > 0)
                    {
                        // Dates must be exactly yyyy-MM-dd; "2017-3-1" or a value with a time part
                        // fails and stops the conversion.
                        if (!DateTime.TryParseExact(jb[0].InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtOd))
                        {
                            MessageBox.Show("Błędny format daty początkowej w pliku JPK_VAT: " + jb[0].InnerText, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Brak daty początkowej w pliku JPK_VAT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    jb = doc.GetElementsByTagName(jpkNS + "DataDo");
                    if (jb.Count > 0)
                    {
                        if (!DateTime.TryParseExact(jb[0].InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDo))
                        {
                            MessageBox.Show("Błędny format daty końcowej w pliku JPK_VAT: " + jb[0].InnerText, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Brak daty końcowej w pliku JPK_VAT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Passes only for a full single month: DataOd 2017-03-01 with DataDo
                    // 2017-03-31 is accepted, while DataDo 2017-03-30 or 2017-04-30 is rejected,
                    // and the last-day test also follows leap years, e.g. 2016-02-29.
                    if (dtOd != new DateTime(dtOd.Year, dtOd.Month, 1) || dtDo != new DateTime(dtDo.Year, dtDo.Month, 1).AddMonths(1).AddDays(-1) || dtOd.Month != dtDo.Month || dtOd.Year != dtDo.Year)
                    {
                        MessageBox.Show("Zakres dat z pliku JPK nie zawiera całego miesiąca, pliki aplikacji REKORD są plikami miesięcznymi", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The company name comes from the first PelnaNazwa element; if it is absent or
                    // empty the user may still continue with a blank name.
                    string nazwaPodmiotu = string.Empty;
                    jb = doc.GetElementsByTagName(jpkNS + "PelnaNazwa");
                    if (jb.Count > 0)
                        nazwaPodmiotu = jb[0].InnerText;

                    if (nazwaPodmiotu.Equals(string.Empty))
                        if (MessageBox.Show("Brak nazwy firmy w pliku JPK_VAT, czy mimo to kontynuować (Tak)?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return;
                    
                    // {0:MM-yyyy} prints the period as, e.g., "03-2017".
                    if (MessageBox.Show(string.Format("Wybrałeś plik JPK_VAT z okresu {0:MM-yyyy} dla podmiotu: {1}, kontynuować?", dtOd, nazwaPodmiotu), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                    // Suggested output name, e.g. input "JPK_VAT_03.xml" for sales gives
                    // "JPK_VAT_03_sprzedaż_konw.xml".
                    dlgSave.FileName = Path.GetFileNameWithoutExtension(dlgOpen.FileName) +(rodzaj == 0?"_sprzedaż_":"_zakup_") + "konw.xml";

                    if (dlgSave.ShowDialog() == DialogResult.OK)
                    {
                        // Header fields: month as two digits (March gives "03"), four-digit year
                        // and a fixed status_vat of "1".
                        vat NewVAT = new vat { nazwa_podmiotu = nazwaPodmiotu };
                        NewVAT.miesiac = dtOd.Month.ToString("00");
                        NewVAT.rok = dtOd.Year.ToString();
                        NewVAT.status_vat = "1";

                        decimal totalNetto = 0m;
                        decimal totalVAT= 0m; 
                        decimal totalBrutto = 0m;

                        // Rows are every SprzedazWiersz or every ZakupWiersz element in the
                        // document, matching rodzaj.
                        if (rodzaj == 0)
                            jb = doc.GetElementsByTagName(jpkNS + "SprzedazWiersz");
                        else
                            jb = doc.GetElementsByTagName(jpkNS + "ZakupWiersz");

                        // An empty register stops here even though a save name was chosen; the
                        // file is never created because the writer opens only after the loop.
                        if (jb.Count == 0)
                        {
                            MessageBox.Show("Nie ma żadnej pozycji w tym pliku");
                            return;
                        }
                        // Each row becomes one vatDokument with exactly one scenario and one
                        // contractor. A missing required child, such as DataWystawienia or
                        // DowodSprzedazy, makes the indexer return null and the exception aborts
                        // the whole conversion.
                        for (int i = 0; i < jb.Count; i++)
                        {
                            vatDokument newDok = new vatDokument();
                            List<vatDokumentScenariusz> vscena = new List<vatDokumentScenariusz>();
                            List<vatDokumentAtrybut> vatrybut = new List<vatDokumentAtrybut>();

                            vatDokumentScenariusz scen1 = new vatDokumentScenariusz();

                            // Sales: the VAT date falls back to the issue date when DataSprzedazy
                            // is absent, and the receipt date falls back to the VAT date.
                            // Purchases take all three dates from DataWplywuFaktury.
                            if (rodzaj == 0)
                            {
                                newDok.data_faktury = jb[i][jpkNS + "DataWystawienia"].InnerText;
                                if (jb[i][jpkNS + "DataSprzedazy"] != null)
                                    newDok.data_vat = jb[i][jpkNS + "DataSprzedazy"].InnerText;
                                else
                                    newDok.data_vat = jb[i][jpkNS + "DataWystawienia"].InnerText;
                                if (jb[i][jpkNS + "DataWplywuFaktury"] != null)
                                    newDok.data_wplywu = jb[i][jpkNS + "DataWplywuFaktury"].InnerText;
                                else
                                    newDok.data_wplywu = newDok.data_vat;
                            }
                            else
                            {
                                newDok.data_faktury = jb[i][jpkNS + "DataWplywuFaktury"].InnerText;
                                newDok.data_vat = jb[i][jpkNS + "DataWplywuFaktury"].InnerText;
                                newDok.data_wplywu = jb[i][jpkNS + "DataWplywuFaktury"].InnerText;
                            }

                            // The data_zs field always mirrors the VAT date chosen above.
                            newDok.data_zs = newDok.data_vat;

                            if (rodzaj == 0)
                                newDok.numer = jb[i][jpkNS + "DowodSprzedazy"].InnerText;
                            else
                                newDok.numer = jb[i][jpkNS + "DowodZakupu"].InnerText;

                            // The document number is the type prefix plus the row's ordinal, e.g.
                            // LpSprzedazy 7 gives "FS7" and LpZakupu 12 gives "FZ12".
                            if (rodzaj == 0)
                            {
                                newDok.rejestr_typ = "S";
                                newDok.opis = "Sprzedaż";
                                newDok.typ_dowodu = "FS";
                                newDok.nr_dowodu = "FS" + jb[i][jpkNS + "LpSprzedazy"].InnerText;
                                scen1.vatsprz = "S1";
                                newDok.przedmiot_uslugi = "sprzedaż";
                            }
                            else
                            {
                                newDok.rejestr_typ = "Z";
                                newDok.opis = "Zakup";
                                newDok.typ_dowodu = "FZ";
                                newDok.nr_dowodu = "FZ" + jb[i][jpkNS + "LpZakupu"].InnerText;
                                // For purchases both scenario symbols come from settings:
                                // SymbolRejestru (default "Z1") here and TypRejestru (default
                                // "51") below.
                                scen1.vatsprz = frmSettings.GetGlobalAppSettingValue("SymbolRejestru", "Z1");
                                newDok.przedmiot_uslugi = "zakup";
                            }
                            // Fixed scenario values that the JPK row does not supply.
                            scen1.inwestycja = string.Empty;
                            scen1.vat_pre = 0m;
                            scen1.total_pre = 0m;
                            scen1.total_pre_wss = 0;
                            scen1.paliwo = "0";

                            // Running sums over every kept rate line of this row; they become the
                            // scenario totals.
                            decimal netto = 0m; decimal vat = 0m;

                            List<vatDokumentStawka> stawki = new List<vatDokumentStawka>();

                            decimal val;
                            bool found = true;
                            // For sales, found is reset per row so that only the first K_ net
                            // field present, in idSprzedazNetto order, sets rejestr_symbol; e.g. a
                            // row with K_21 and K_19 gets "02" from K_21.
                            if (rodzaj == 0)
                            {
                                found = false;
                                for (int j = 0; j < idSprzedazNetto.Length; j++)
                                {
                                    // A rate line is considered only when its net element exists;
                                    // a tax element without its net element is never read.
                                    if (jb[i][jpkNS + "K_" + idSprzedazNetto[j]] != null)
                                    {
                                        vatDokumentStawka stawka = new vatDokumentStawka { kwota_netto = 0, kwota_vat = 0, symbol = symbolStawkiSprzedaz[j] };
                                        if (found == false)
                                        {
                                            switch (idSprzedazNetto[j])
                                            {
                                                case 10:
                                                case 13:
                                                case 15:
                                                case 17:
                                                case 19:
                                                    scen1.rejestr_symbol = "01";
                                                    break;
                                                case 22:
                                                    scen1.rejestr_symbol = "03";
                                                    break;
                                                case 21:
                                                    scen1.rejestr_symbol = "02";
                                                    break;
                                                case 25:
                                                    scen1.rejestr_symbol = "04";
                                                    break;
                                                case 31:
                                                    scen1.rejestr_symbol = "06";
                                                    break;
                                                default:
                                                    break;
                                            }

                                            found = true;
                                        }

                                        // Amounts parse with the invariant culture, so "1000.50"
                                        // reads as 1000.50; text that does not parse leaves the
                                        // amount at 0.
                                        if (Decimal.TryParse(jb[i][jpkNS + "K_" + idSprzedazNetto[j]].InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out val)) // knetto
                                        {
                                            stawka.kwota_netto = val;
                                            netto += val;
                                        }

                                        // Tax is read only for indexes 3 to 5 (K_16, K_18, K_20);
                                        // other sales rates keep kwota_vat at 0.
                                        if (idSprzedazVat[j] != -1 && jb[i][jpkNS + "K_" + idSprzedazVat[j]] != null)
                                            if (Decimal.TryParse(jb[i][jpkNS + "K_" + idSprzedazVat[j]].InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out val)) // podatek
                                            {
                                                stawka.kwota_vat = val;
                                                vat += val;
                                            }

                                        // Gross per rate is net plus tax, e.g. K_19 = 1000.00 and
                                        // K_20 = 230.00 give 1230.00 under symbol "23".
                                        stawka.kwota_brutto = stawka.kwota_netto + stawka.kwota_vat;

                                        // A rate line is kept when its net or its tax amount is
                                        // nonzero, so exempt and 0% lines (no tax) are kept too.
                                        if (stawka.kwota_netto != 0 || stawka.kwota_vat != 0)
                                            stawki.Add(stawka);
                                    }
                                }
                            }
                            else //zakupy
                            {
                                scen1.rejestr_symbol = frmSettings.GetGlobalAppSettingValue("TypRejestru", "51");

                                for (int j = 0; j < idZakupNetto.Length; j++)
                                {
                                    // The rate line is built on every pass, but it is filled and
                                    // kept only when its net element exists.
                                    vatDokumentStawka stawka = new vatDokumentStawka { kwota_netto = 0, kwota_vat = 0, symbol = frmSettings.GetGlobalAppSettingValue("DomyslnaStawka", "23") };

                                    if (jb[i][jpkNS + "K_" + idZakupNetto[j]] != null) // knetto
                                    {
                                        if (Decimal.TryParse(jb[i][jpkNS + "K_" + idZakupNetto[j]].InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                                        {
                                            stawka.kwota_netto = val;
                                            netto += val;
                                        }

                                        if (idZakupVat[j] != -1 && jb[i][jpkNS + "K_" + idZakupVat[j]] != null)
                                            if (Decimal.TryParse(jb[i][jpkNS + "K_" + idZakupVat[j]].InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out val)) // podatek
                                            {
                                                stawka.kwota_vat = val;
                                                vat += val;
                                            }

                                        stawka.kwota_brutto = stawka.kwota_netto + stawka.kwota_vat;

                                        // Uses the same rule as for sales: either amount must be
                                        // nonzero. Every purchase rate gets the single
                                        // DomyslnaStawka symbol, whichever K_ pair it came from.
                                        if (stawka.kwota_netto != 0 || stawka.kwota_vat != 0)
                                            stawki.Add(stawka);
                                    }
                                }
                            }
                            // Scenario totals over all kept rates, e.g. K_17 = 100, K_18 = 8, K_19
                            // = 1000, K_20 = 230 give netto 1100, vat 238, brutto 1338.
                            scen1.kwota_netto = netto;
                            scen1.kwota_brutto = netto + vat;
                            scen1.kwota_vat = vat;

                            scen1.stawki = stawki;
                            vscena.Add(scen1);
                            newDok.scenariusz = vscena;

                            vatDokumentKontrahent newKontr = new vatDokumentKontrahent();
                            if (rodzaj == 0)
                            {
                                // Quotes, ampersands, angle brackets and apostrophes are stripped
                                // from the name, and the address is uppercased before splitting.
                                newKontr.nazwa = RemoveInvalidXmlChars(jb[i][jpkNS + "NazwaKontrahenta"].InnerText);
                                // Runs of spaces are collapsed to one space first and the address
                                // is trimmed, so the split below does not produce empty parts
                                // from repeated or leading spaces.
                                strAdresVAT = Regex.Replace((jb[i][jpkNS + "AdresKontrahenta"].InnerText.ToUpper()), @"\x20+", " ").Trim();
                                // Sales and purchase addresses are parsed by the same four cases,
                                // chosen by FormatAdresu.
                                switch (idxFormatAdresu)
                                {
                                    case 1:
                                        // Format 1 is postcode, city, then street: "00-950
                                        // WARSZAWA UL. DŁUGA 5" with a space separator gives kod
                                        // "00950", miasto "WARSZAWA", and ulica "UL. DŁUGA 5 "
                                        // with a trailing space. Fewer than two parts puts the raw
                                        // uppercased address in ulica.
                                        split = strAdresVAT.Split(chrSeparator);
                                        newKontr.kod_pocztowy = (split.Length >= 2 ? split[0] : string.Empty).Replace("-", string.Empty); 
                                        newKontr.miasto = (split.Length >= 2 ? split[1] : string.Empty);
                                        if (split.Length >= 2)
                                            for (int j = 2; j < split.Length; j++)
                                                newKontr.ulica += split[j] + " ";
                                        else
                                            newKontr.ulica = jb[i][jpkNS + "AdresKontrahenta"].InnerText.ToUpper();
                                        break;
                                    case 2:
                                        // With format 2 the street is the first part, the postcode
                                        // the second and the city the third.
                                        split = strAdresVAT.Split(chrSeparator);
                                        // Example with ";" as separator: "UL. DŁUGA
                                        // 5;00-950;WARSZAWA" gives ulica "UL. DŁUGA 5", kod
                                        // "00950", miasto "WARSZAWA"; with only two parts miasto
                                        // stays empty.
                                        newKontr.kod_pocztowy = (split.Length >= 2 ? split[1] : string.Empty).Replace("-", string.Empty);
                                        newKontr.miasto = (split.Length >= 3 ? split[2] : string.Empty);
                                        if (split.Length >= 2)
                                            newKontr.ulica = split[0];
                                        else
                                            newKontr.ulica = jb[i][jpkNS + "AdresKontrahenta"].InnerText.ToUpper();
                                        break;
                                    case 3:
                                        // Format 3 expects "street, postcode city": "UL. DŁUGA 5,
                                        // 00-950 WARSZAWA" gives ulica "UL. DŁUGA 5", kod "00-950"
                                        // (hyphen kept, unlike formats 1 and 2), and miasto
                                        // "WARSZAWA " with a trailing space. Parts after the first
                                        // comma are joined without a separator, so any further
                                        // commas are dropped.
                                        split = strAdresVAT.Split(',');
                                        newKontr.ulica = split[0];
                                        strAdresVAT = string.Empty;
                                        for (var j = 1; j < split.Length; j++)
                                            strAdresVAT += split[j];

                                        split = strAdresVAT.Trim().Split(' ');
                                        newKontr.kod_pocztowy = (split.Length >= 1 ? split[0] : string.Empty);
                                        if (split.Length >= 2)
                                            for (var j = 1; j < split.Length; j++)
                                                newKontr.miasto += string.Concat(split[j], " ");
                                        break;
                                    default:
                                        newKontr.ulica = jb[i][jpkNS + "AdresKontrahenta"].InnerText.ToUpper();
                                        break;
                                }
                                // The house number field is always left empty for sales; all parts
                                // of the street stay in ulica.
                                newKontr.numer = string.Empty;
                                // The country is not taken from the file; it comes from
                                // DomyslnyKraj, default "Polska".
                                newKontr.kraj = frmSettings.GetGlobalAppSettingValue("DomyslnyKraj", "Polska");
                            }
                            else
                            {
                                newKontr.nazwa = RemoveInvalidXmlChars(jb[i][jpkNS + "NazwaWystawcy"].InnerText);
                                // Like the sales address, this one is also trimmed. A leading
                                // space would otherwise become an empty first part.
                                strAdresVAT= Regex.Replace((jb[i][jpkNS + "AdresWystawcy"].InnerText.ToUpper()), @"\x20+", " ").Trim();
                                // Same four address formats as for sales, applied to the issuer's
                                // address.
                                switch (idxFormatAdresu)
                                {
                                    case 1:
                                        split = strAdresVAT.Split(chrSeparator);
                                        newKontr.kod_pocztowy = (split.Length >= 2 ? split[0] : string.Empty).Replace("-", string.Empty);
                                        newKontr.miasto = (split.Length >= 2 ? split[1] : string.Empty);
                                        if (split.Length >= 2)
                                            for (int j = 2; j < split.Length; j++)
                                                newKontr.ulica += split[j] + " ";
                                        else
                                            newKontr.ulica = jb[i][jpkNS + "AdresWystawcy"].InnerText.ToUpper();
                                        break;
                                    case 2:
                                        split = strAdresVAT.Split(chrSeparator);
                                        newKontr.kod_pocztowy = (split.Length >= 2 ? split[1] : string.Empty).Replace("-", string.Empty);
                                        newKontr.miasto = (split.Length >= 3 ? split[2] : string.Empty);
                                        if (split.Length >= 2)
                                            newKontr.ulica = split[0];
                                        else
                                            newKontr.ulica = jb[i][jpkNS + "AdresWystawcy"].InnerText.ToUpper();
                                        break;
                                    case 3:
                                        split = strAdresVAT.Split(',');
                                        newKontr.ulica = split[0];
                                        strAdresVAT = string.Empty;
                                        for (var j = 1; j < split.Length; j++)
                                            strAdresVAT += split[j];

                                        split = strAdresVAT.Trim().Split(' ');
                                        newKontr.kod_pocztowy = (split.Length >= 1 ? split[0] : string.Empty);
                                        if (split.Length >= 2)
                                            for (var j = 1; j < split.Length; j++)
                                                newKontr.miasto += string.Concat(split[j], " ");
                                        break;
                                    default:
                                        newKontr.ulica = jb[i][jpkNS + "AdresWystawcy"].InnerText.ToUpper();
                                        break;
                                }
                                newKontr.kraj = frmSettings.GetGlobalAppSettingValue("DomyslnyKraj", "Polska");
                            }
                            // A row without NrKontrahenta gets the literal tax id "brak".
                            if (jb[i][jpkNS + "NrKontrahenta"] == null)
                                newKontr.nip = "brak";
                            else
                                newKontr.nip = jb[i][jpkNS + "NrKontrahenta"].InnerText;

                            newDok.kontrahent = newKontr;

                            // Every document gets an atrybuty object; its atrybut list is assigned
                            // only when vatrybut has entries.
                            vatAtrybutLista atrybuty = new vatAtrybutLista();
                            if (vatrybut.Count > 0)
                                atrybuty.atrybut = vatrybut;
                            newDok.atrybuty = atrybuty;

                            dokumenty.Add(newDok);
                            totalBrutto += scen1.kwota_brutto;
                            totalNetto += scen1.kwota_netto;
                            totalVAT += scen1.kwota_vat;

                            // Lets the window process pending messages between rows, so a large
                            // file does not freeze the form.
                            Application.DoEvents();
                        }

                        NewVAT.dokument = dokumenty;

                        // The parameterless UTF8Encoding writes no byte order mark, and
                        // StreamWriter with false overwrites an existing file.
                        UTF8Encoding utf8 = new UTF8Encoding();
                        using (StreamWriter writer = new StreamWriter(dlgSave.FileName, false, utf8))
                        {
                            // Registering an empty prefix and namespace stops XmlSerializer from
                            // adding the xsi and xsd declarations to the root element.
                            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                            ns.Add("", "");
                            XmlSerializer serializer = new XmlSerializer(typeof(vat));
                            serializer.Serialize(writer, NewVAT, ns);

                            writer.Flush();
                        }
                        MessageBox.Show("Zakończono konwersję", "Info");
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Removes the characters " &amp; &lt; &gt; ' instead of escaping them, then trims, e.g.
        /// "Firma \"ABC\" &amp; Syn " becomes "Firma ABC  Syn".
        /// </summary>
        private string RemoveInvalidXmlChars(string text)
        {
            return text.Replace("\"", string.Empty)
                .Replace("&", string.Empty)
                .Replace("<", string.Empty)
                .Replace(">", string.Empty)
                .Replace("'", string.Empty)
                .Trim();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Ends the message loop on the UI thread, which closes this form.
            Application.ExitThread();
        }

        private void btnKonwertujSprzedaz_Click(object sender, EventArgs e)
        {
            // 0 selects the sales branch throughout ConvertIt.
            ConvertIt(0);
        }

        private void btnKonwertujZakup_Click(object sender, EventArgs e)
        {
            // Any non-zero value selects the purchase branch; 1 is used here.
            ConvertIt(1);
        }

        /// <summary>
        /// The parameters dialog is modal, and ConvertIt reads its settings again on each call
        /// instead of caching them.
        /// </summary>
        private void btnUstawienia_Click(object sender, EventArgs e)
        {
            using (F_Parametry frmParametry = new F_Parametry())
            {
                frmParametry.ShowDialog();
            }
        }

        /// <summary>
        /// Runs once when the form is first displayed, so the licence check happens with the main
        /// window already on screen.
        /// </summary>
        private void F_Main_Shown(object sender, EventArgs e)
        {
            // The INI sits in a "Ustawienia" folder beside the executable, named after it, e.g.
            // C:\App\Konw.exe gives C:\App\Ustawienia\Konw.ini.
            INIAppSettings = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Ustawienia\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini");
            if (!Directory.Exists(Path.GetDirectoryName(INIAppSettings)))
                try { Directory.CreateDirectory(Path.GetDirectoryName(INIAppSettings)); }
                catch { MessageBox.Show("Nie utworzono folderu Ustawienia w folderze aplikacji. Aplikacja może nie działać prawidłowo");  Application.ExitThread(); }

            CommonApplicationData appFolder = new CommonApplicationData("Example Soft", "RENRONEX-JPK2REKORD");
            // The demo run counter is kept in appFolder.ApplicationFolderPath, apart from the
            // settings folder beside the executable.
            APPDataFile = Path.Combine(appFolder.ApplicationFolderPath, "JPK2REKORD.dat");

            string licencja = INIFile.ReadValue("Rejestracja", "Numer", INIAppSettings);

            // Shows F_Licencja and rereads the number from the INI until DecodeLic accepts it;
            // Cancel leaves the loop and switches to demo mode.
            while (!licRoczna.DecodeLic(licencja))
            {
                using (F_Licencja frmLIC = new F_Licencja(INIAppSettings))
                {
                    if (frmLIC.ShowDialog() == DialogResult.Cancel)
                    {
                        demoVersion = true;
                        MessageBox.Show("Brak licencji. Wersja demonstracyjna. Obsługuje jedynie 5 uruchomień");
                        break;
                    }
                }
              licencja = INIFile.ReadValue("Rejestracja", "Numer", INIAppSettings);
            }

            // The counter starts at the stored value plus one, so a missing or non-numeric value
            // counts as the first run: nothing stored gives runIT 1.
            int runIT = 0;
            if (demoVersion)
            {
                int.TryParse(INIFile.ReadValue("Reg", "RegNo", APPDataFile), out runIT);
                runIT++;
                // Past five runs a licence is required; Cancel ends the application thread,
                // otherwise the loop repeats until a number decodes.
                if (runIT > 5)
                {
                    MessageBox.Show("Wykorzystano już maksymalną liczbę uruchomień (5), koniec pracy wersji DEMO, wczytaj licencję");
                    while (!licRoczna.DecodeLic(licencja))
                    {
                        using (F_Licencja frmLIC = new F_Licencja(INIAppSettings))
                        {
                            if (frmLIC.ShowDialog() == DialogResult.Cancel)
                            {
                                Application.ExitThread();
                                break;
                            }
                        }
                        licencja = INIFile.ReadValue("Rejestracja", "Numer", INIAppSettings);
                    }
                }
                else
                {
                    // The incremented count is saved only while the limit is not exceeded.
                    INIFile.WriteValue("Reg", "RegNo", runIT.ToString(), APPDataFile);
                }
            }
           

            if (demoVersion)
            {
                // Remaining runs are 5 minus the current count, e.g. a stored 2 becomes runIT 3
                // and the label shows 2 left.
                lblLicencja.Text = "Wersja demonstracyjna, zostały " + (5 - runIT).ToString() + " uruchomienia";
            }
            else
                lblLicencja.Text = "Nr licencji: " + licRoczna.NumerLic + " dla podmiotu o identyfikatorze " + licRoczna.NIP;
        }

        /// <summary>
        /// Shows the about dialog modally and disposes it when it closes.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            using (F_About frmAbt = new F_About())
            {
                frmAbt.ShowDialog();
            }
        }
    }
}
