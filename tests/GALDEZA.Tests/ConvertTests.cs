using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace GALDEZA.Tests
{
    public class ConvertTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "galdeza-tests");

        public ConvertTests()
        {
            Driver.Reset();
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// Writes a JPK_VAT file from its unprefixed content; with prefix every element carries it.
        /// </summary>
        static string Jpk(string name, string content, string prefix = null)
        {
            XNamespace ns = "http://jpk.mf.gov.pl/wzor/2017/11/13/1113/";
            XElement root = XElement.Parse("<JPK>" + content + "</JPK>");
            foreach (XElement e in root.DescendantsAndSelf())
                e.Name = ns + e.Name.LocalName;
            root.Add(new XAttribute(prefix == null ? (XName)"xmlns" : XNamespace.Xmlns + prefix, ns.NamespaceName));
            string path = Path.Combine(Dir, name);
            root.Save(path);
            return path;
        }

        static string Header(string kod = "JPK_VAT", string od = "2024-03-01", string @do = "2024-03-31")
        {
            return "<Naglowek><KodFormularza>" + kod + "</KodFormularza><DataOd>" + od + "</DataOd><DataDo>" + @do + "</DataDo></Naglowek>"
                 + "<Podmiot1><PelnaNazwa>FIRMA TESTOWA</PelnaNazwa></Podmiot1>";
        }

        static Step Settings(int format, int separator, int symbol = 0, int typ = 0, string stawka = "23", string kraj = "Polska")
        {
            return Step.Form<F_Parametry>(f =>
            {
                ProgramTests.Choose(f, format, separator, symbol, typ, stawka, kraj);
                Driver.Get<Button>(f, "btnSave").PerformClick();
            });
        }

        static Step[] Start = { Step.Licence(), Step.Message("Brak licencji") };

        static Step[] Convert(string button, string input, string output)
        {
            return new[]
            {
                Step.Click(button), Step.File(input, "Open"),
                Step.Message("Wybrałeś plik JPK_VAT z okresu 03-2024 dla podmiotu: FIRMA TESTOWA, kontynuować?", DialogResult.Yes),
                Step.File(output, "Save"), Step.Message("Zakończono konwersję")
            };
        }

        static void AssertXml(string expected, string file)
        {
            XElement actual = XElement.Load(file);
            Assert.Equal(XElement.Parse(expected).ToString(), actual.ToString());
        }

        [Fact]
        public void KonwertujSprzedaz_WritesOneDokumentPerRow()
        {
            string input = Jpk("jpk.xml", Header()
                + "<SprzedazWiersz><LpSprzedazy>1</LpSprzedazy><NrKontrahenta>5260001246</NrKontrahenta><NazwaKontrahenta>Firma \"A\" &amp; syn</NazwaKontrahenta>"
                + "<AdresKontrahenta>00-950 Warszawa ul. Lipowa  1</AdresKontrahenta><DowodSprzedazy>FV/1/2024</DowodSprzedazy><DataWystawienia>2024-03-05</DataWystawienia>"
                + "<DataSprzedazy>2024-03-04</DataSprzedazy><K_17>100.00</K_17><K_18>8.00</K_18><K_19>1000.00</K_19><K_20>230.00</K_20></SprzedazWiersz>"
                + "<SprzedazWiersz><LpSprzedazy>2</LpSprzedazy><NazwaKontrahenta>Jan Kowalski</NazwaKontrahenta><AdresKontrahenta> 31-000 Kraków Rynek 5</AdresKontrahenta>"
                + "<DowodSprzedazy>FV/2/2024</DowodSprzedazy><DataWystawienia>2024-03-12</DataWystawienia><DataWplywuFaktury>2024-03-15</DataWplywuFaktury><K_10>500</K_10></SprzedazWiersz>"
                + "<SprzedazWiersz><LpSprzedazy>3</LpSprzedazy><NrKontrahenta>DE123</NrKontrahenta><NazwaKontrahenta>GmbH</NazwaKontrahenta><AdresKontrahenta>10115 Berlin</AdresKontrahenta>"
                + "<DowodSprzedazy>FV/3/2024</DowodSprzedazy><DataWystawienia>2024-03-20</DataWystawienia><K_21>300</K_21></SprzedazWiersz>");
            string output = Path.Combine(Dir, "out.xml");

            Driver.Run(Start.Concat(new[] { Step.Click("btnUstawienia"), Settings(1, 0) }).Concat(Convert("btnKonwertujSprzedaz", input, output)).Concat(new[] { Step.Click("btnClose") }).ToArray());

            Assert.Equal("jpk_sprzedaż_konw.xml", Driver.Suggested);
            AssertXml(@"<vat nazwa_podmiotu='FIRMA TESTOWA' miesiac='03' rok='2024' status_vat='1'>
  <dokument data_faktury='2024-03-05' data_vat='2024-03-04' data_wplywu='2024-03-04' data_zs='2024-03-04' numer='FV/1/2024' rejestr_typ='S' opis='Sprzedaż' typ_dowodu='FS' nr_dowodu='FS1' przedmiot_uslugi='sprzedaż'>
    <scenariusz vat_pre='0.00' total_pre='0.00' total_pre_wss='0.00' paliwo='0' vatsprz='S1' inwestycja='' kwota_brutto='1338.00' kwota_vat='238.00' kwota_netto='1100.00' rejestr_symbol='01'>
      <stawki>
        <stawka symbol='08' kwota_netto='100.00' kwota_vat='8.00' kwota_brutto='108.00' />
        <stawka symbol='23' kwota_netto='1000.00' kwota_vat='230.00' kwota_brutto='1230.00' />
      </stawki>
    </scenariusz>
    <kontrahent nip='5260001246' nazwa='Firma A  syn' kraj='Polska' kod_pocztowy='00950' miasto='WARSZAWA' ulica='UL. LIPOWA 1 ' numer='' />
    <atrybuty />
  </dokument>
  <dokument data_faktury='2024-03-12' data_vat='2024-03-12' data_wplywu='2024-03-15' data_zs='2024-03-12' numer='FV/2/2024' rejestr_typ='S' opis='Sprzedaż' typ_dowodu='FS' nr_dowodu='FS2' przedmiot_uslugi='sprzedaż'>
    <scenariusz vat_pre='0.00' total_pre='0.00' total_pre_wss='0.00' paliwo='0' vatsprz='S1' inwestycja='' kwota_brutto='500.00' kwota_vat='0.00' kwota_netto='500.00' rejestr_symbol='01'>
      <stawki>
        <stawka symbol='ZW' kwota_netto='500.00' kwota_vat='0.00' kwota_brutto='500.00' />
      </stawki>
    </scenariusz>
    <kontrahent nip='brak' nazwa='Jan Kowalski' kraj='Polska' kod_pocztowy='31000' miasto='KRAKÓW' ulica='RYNEK 5 ' numer='' />
    <atrybuty />
  </dokument>
  <dokument data_faktury='2024-03-20' data_vat='2024-03-20' data_wplywu='2024-03-20' data_zs='2024-03-20' numer='FV/3/2024' rejestr_typ='S' opis='Sprzedaż' typ_dowodu='FS' nr_dowodu='FS3' przedmiot_uslugi='sprzedaż'>
    <scenariusz vat_pre='0.00' total_pre='0.00' total_pre_wss='0.00' paliwo='0' vatsprz='S1' inwestycja='' kwota_brutto='300.00' kwota_vat='0.00' kwota_netto='300.00' rejestr_symbol='02'>
      <stawki>
        <stawka symbol='00' kwota_netto='300.00' kwota_vat='0.00' kwota_brutto='300.00' />
      </stawki>
    </scenariusz>
    <kontrahent nip='DE123' nazwa='GmbH' kraj='Polska' kod_pocztowy='10115' miasto='BERLIN' numer='' />
    <atrybuty />
  </dokument>
</vat>", output);
        }

        [Fact]
        public void KonwertujZakup_OfAPrefixedFile_UsesTheSavedPurchaseSymbols()
        {
            string input = Jpk("zakupy.xml", Header()
                + "<ZakupWiersz><LpZakupu>1</LpZakupu><NrKontrahenta>7791011327</NrKontrahenta><NazwaWystawcy>Hurt Sp. z o.o.</NazwaWystawcy><AdresWystawcy>ul. Polna 3;60-100;Poznań</AdresWystawcy>"
                + "<DowodZakupu>FZ/10</DowodZakupu><DataWplywuFaktury>2024-03-07</DataWplywuFaktury><K_42>1000.00</K_42><K_43>80.00</K_43><K_44>50.00</K_44><K_45>0</K_45></ZakupWiersz>"
                + "<ZakupWiersz><LpZakupu>2</LpZakupu><NazwaWystawcy>Sklep</NazwaWystawcy><AdresWystawcy>ul. Krótka 1;00-001</AdresWystawcy>"
                + "<DowodZakupu>P/7</DowodZakupu><DataWplywuFaktury>2024-03-28</DataWplywuFaktury><K_23>20</K_23><K_24>4.60</K_24></ZakupWiersz>", "tns");
            string output = Path.Combine(Dir, "out.xml");

            Driver.Run(Start.Concat(new[] { Step.Click("btnUstawienia"), Settings(2, 2, 1, 5, "08", "Niemcy") }).Concat(Convert("btnKonwertujZakup", input, output)).Concat(new[] { Step.Click("btnClose") }).ToArray());

            Assert.Equal("zakupy_zakup_konw.xml", Driver.Suggested);
            AssertXml(@"<vat nazwa_podmiotu='FIRMA TESTOWA' miesiac='03' rok='2024' status_vat='1'>
  <dokument data_faktury='2024-03-07' data_vat='2024-03-07' data_wplywu='2024-03-07' data_zs='2024-03-07' numer='FZ/10' rejestr_typ='Z' opis='Zakup' typ_dowodu='FZ' nr_dowodu='FZ1' przedmiot_uslugi='zakup'>
    <scenariusz vat_pre='0.00' total_pre='0.00' total_pre_wss='0.00' paliwo='0' vatsprz='Z2' inwestycja='' kwota_brutto='1130.00' kwota_vat='80.00' kwota_netto='1050.00' rejestr_symbol='61'>
      <stawki>
        <stawka symbol='08' kwota_netto='1000.00' kwota_vat='80.00' kwota_brutto='1080.00' />
        <stawka symbol='08' kwota_netto='50.00' kwota_vat='0.00' kwota_brutto='50.00' />
      </stawki>
    </scenariusz>
    <kontrahent nip='7791011327' nazwa='Hurt Sp. z o.o.' kraj='Niemcy' kod_pocztowy='60100' miasto='POZNAŃ' ulica='UL. POLNA 3' />
    <atrybuty />
  </dokument>
  <dokument data_faktury='2024-03-28' data_vat='2024-03-28' data_wplywu='2024-03-28' data_zs='2024-03-28' numer='P/7' rejestr_typ='Z' opis='Zakup' typ_dowodu='FZ' nr_dowodu='FZ2' przedmiot_uslugi='zakup'>
    <scenariusz vat_pre='0.00' total_pre='0.00' total_pre_wss='0.00' paliwo='0' vatsprz='Z2' inwestycja='' kwota_brutto='24.60' kwota_vat='4.60' kwota_netto='20.00' rejestr_symbol='61'>
      <stawki>
        <stawka symbol='08' kwota_netto='20.00' kwota_vat='4.60' kwota_brutto='24.60' />
      </stawki>
    </scenariusz>
    <kontrahent nip='brak' nazwa='Sklep' kraj='Niemcy' kod_pocztowy='00001' miasto='' ulica='UL. KRÓTKA 1' />
    <atrybuty />
  </dokument>
</vat>", output);
        }

        static string[] Addresses(string file)
        {
            return XElement.Load(file).Descendants("kontrahent").Select(k => (string)k.Attribute("ulica") + "|" + (string)k.Attribute("kod_pocztowy") + "|" + (string)k.Attribute("miasto")).ToArray();
        }

        [Fact]
        public void AddressFormats_SplitStreetPostcodeAndCity()
        {
            string row = "<SprzedazWiersz><LpSprzedazy>1</LpSprzedazy><NazwaKontrahenta>K</NazwaKontrahenta><AdresKontrahenta>{0}</AdresKontrahenta>"
                       + "<DowodSprzedazy>F1</DowodSprzedazy><DataWystawienia>2024-03-05</DataWystawienia><K_19>10</K_19><K_20>2.30</K_20></SprzedazWiersz>";
            string format2 = Jpk("f2.xml", Header() + string.Format(row, " Lipowa 1,00-950,Warszawa") + string.Format(row, "Rynek 5,31-000"));
            string format3 = Jpk("f3.xml", Header() + string.Format(row, "ul. Lipowa 1, 00-950 Nowy  Sącz"));
            string brak = Jpk("f0.xml", Header() + string.Format(row, "00-950 Warszawa"));

            Driver.Run(Start
                .Concat(new[] { Step.Click("btnUstawienia"), Settings(2, 1) }).Concat(Convert("btnKonwertujSprzedaz", format2, Path.Combine(Dir, "o2.xml")))
                .Concat(new[] { Step.Click("btnUstawienia"), Settings(3, 1) }).Concat(Convert("btnKonwertujSprzedaz", format3, Path.Combine(Dir, "o3.xml")))
                .Concat(new[] { Step.Click("btnUstawienia"), Settings(0, 0) }).Concat(Convert("btnKonwertujSprzedaz", brak, Path.Combine(Dir, "o0.xml")))
                .Concat(new[] { Step.Click("btnClose") }).ToArray());

            Assert.Equal(new[] { "LIPOWA 1|00950|WARSZAWA", "RYNEK 5|31000|" }, Addresses(Path.Combine(Dir, "o2.xml")));
            Assert.Equal(new[] { "UL. LIPOWA 1|00-950|NOWY SĄCZ " }, Addresses(Path.Combine(Dir, "o3.xml")));
            Assert.Equal(new[] { "00-950 WARSZAWA||" }, Addresses(Path.Combine(Dir, "o0.xml")));
        }

        [Fact]
        public void FilesThatAreRefused_ShowWhy_AndWriteNothing()
        {
            string output = Path.Combine(Dir, "out.xml");
            var steps = Start.ToList();
            foreach (var refused in new[]
            {
                new[] { Header(kod: "JPK_FA"), "To nie jest prawidłowy plik JPK, prawidłowy to plik JPK_VAT, Twój: JPK_FA" },
                new[] { "<Naglowek><DataOd>2024-03-01</DataOd></Naglowek>", "To nie jest prawidłowy plik JPK, prawidłowy to plik JPK_VAT" },
                new[] { "<Naglowek><KodFormularza>JPK_VAT</KodFormularza><DataDo>2024-03-31</DataDo></Naglowek>", "Brak daty początkowej w pliku JPK_VAT" },
                new[] { Header(@do: "31.03.2024"), "Błędny format daty końcowej w pliku JPK_VAT: 31.03.2024" },
                new[] { Header(od: "2024-03-02"), "Zakres dat z pliku JPK nie zawiera całego miesiąca" },
                new[] { Header(@do: "2024-04-30"), "Zakres dat z pliku JPK nie zawiera całego miesiąca" },
            })
                steps.AddRange(new[] { Step.Click("btnKonwertujSprzedaz"), Step.File(Jpk("bad" + steps.Count + ".xml", refused[0]), "Open"), Step.Message(refused[1]) });
            string noSales = Jpk("zakup.xml", Header() + "<ZakupWiersz><LpZakupu>1</LpZakupu></ZakupWiersz>");
            steps.AddRange(Convert("btnKonwertujSprzedaz", noSales, output).Take(4));
            steps.Add(Step.Message("Nie ma żadnej pozycji w tym pliku"));
            steps.Add(Step.Click("btnClose"));

            Driver.Run(steps.ToArray());

            Assert.False(File.Exists(output));
        }
    }
}
