/*
 * Tests that drive the Windows Forms program through Driver.Run, which takes a scripted list of
 * Steps that answer the licence dialog, message boxes and forms in the order they appear. Each
 * lambda step copies what a form shows into a local variable, and the test asserts on those values
 * after Run returns. Some tests also read or seed the INI and data files through Driver's paths.
 */
using System.Windows.Forms;
using Xunit;

namespace GALDEZA.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Reset runs before every test and each one
        /// starts from the same state.
        /// </summary>
        public ProgramTests()
        {
            Driver.Reset();
        }

        [Fact]
        public void FirstStartWithoutLicence_RunsDemo_AndZamknijEndsTheProgram()
        {
            string status = null;
            Driver.Run(
                Step.Licence(),
                Step.Message("Brak licencji. Wersja demonstracyjna"),
                Step.Main(f => { status = Driver.Status(f); Driver.Get<Button>(f, "btnClose").PerformClick(); }));

            // The 4 remaining runs match RunCount "1" and the limit of 5 in the next test: 5 − 1 =
            // 4.
            Assert.Equal("Wersja demonstracyjna, zostały 4 uruchomienia", status);
            Assert.Equal("1", Driver.RunCount);
        }

        [Fact]
        public void SixthStart_SaysTheDemoRunsAreUsed_AndEndsOnCancel()
        {
            // RegNo is seeded at 5 before starting, so this start is already past the limit.
            lanroVio.INIFile.WriteValue("Reg", "RegNo", "5", Driver.DatFile);

            // There is no Main step, so the program must end on Cancel at the second licence
            // prompt. RunCount still reads 5 afterwards, so the refused start adds nothing.
            Driver.Run(
                Step.Licence(),
                Step.Message("Brak licencji"),
                Step.Message("Wykorzystano już maksymalną liczbę uruchomień (5)"),
                Step.Licence());

            Assert.Equal("5", Driver.RunCount);
        }

        [Fact]
        public void LicenceNumber_IsStored_Refused_AndAskedAgain()
        {
            string stored = null, storedEmpty = null;
            // The number is read from the INI file while the licence form is open again, so it
            // must be written before the re-prompt. Emptying the box and pressing OK stores "" and
            // prompts once more, and Cancel then falls back to demo mode.
            Driver.Run(
                Step.Licence("ABC-123-XYZ"),
                Step.Form<F_Licencja>(f => { stored = lanroVio.INIFile.ReadValue("Rejestracja", "Numer", Driver.IniFile); Driver.Get<TextBox>(f, "tbNumer").Text = ""; Driver.Get<Button>(f, "btnOK").PerformClick(); }),
                Step.Form<F_Licencja>(f => { storedEmpty = lanroVio.INIFile.ReadValue("Rejestracja", "Numer", Driver.IniFile); Driver.Get<Button>(f, "btnCancel").PerformClick(); }),
                Step.Message("Brak licencji"),
                Step.Click("btnClose"));

            Assert.Equal("ABC-123-XYZ", stored);
            Assert.Equal("", storedEmpty);
        }

        /// <summary>
        /// Joins the six settings with "|". Only the first two characters of the register combos
        /// are kept, so only their codes are compared; Substring throws if a text is shorter than
        /// two characters.
        /// </summary>
        static string Shown(F_Parametry f)
        {
            return string.Join("|", Driver.Get<ComboBox>(f, "cbFormatAdresu").Text, Driver.Get<ComboBox>(f, "cbSeparatorAdresu").Text,
                Driver.Get<ComboBox>(f, "cbSymbolRejestru").Text.Substring(0, 2), Driver.Get<ComboBox>(f, "cbTypRejestru").Text.Substring(0, 2),
                Driver.Get<MaskedTextBox>(f, "tbDomStawkaVAT").Text, Driver.Get<TextBox>(f, "tbDomyslnyKraj").Text);
        }

        /// <summary>
        /// Sets the combos by index, so the expected texts depend on item order; for example,
        /// indices 2, 2, 1, 5 show as "Ulica Kod Miasto|;|Z2|61".
        /// </summary>
        internal static void Choose(F_Parametry f, int format, int separator, int symbol, int typ, string stawka, string kraj)
        {
            Driver.Get<ComboBox>(f, "cbFormatAdresu").SelectedIndex = format;
            Driver.Get<ComboBox>(f, "cbSeparatorAdresu").SelectedIndex = separator;
            Driver.Get<ComboBox>(f, "cbSymbolRejestru").SelectedIndex = symbol;
            Driver.Get<ComboBox>(f, "cbTypRejestru").SelectedIndex = typ;
            Driver.Get<MaskedTextBox>(f, "tbDomStawkaVAT").Text = stawka;
            Driver.Get<TextBox>(f, "tbDomyslnyKraj").Text = kraj;
        }

        [Fact]
        public void Ustawienia_ShowDefaults_ZapiszKeeps_ZakonczKeepsNothing()
        {
            string first = null, reopened = null, afterZakoncz = null, afterRestart = null;
            Driver.Run(
                Step.Licence(), Step.Message("Brak licencji"),
                Step.Click("btnUstawienia"),
                Step.Form<F_Parametry>(f => { first = Shown(f); Choose(f, 2, 2, 1, 5, "08", "Niemcy"); Driver.Get<Button>(f, "btnSave").PerformClick(); }),
                Step.Click("btnUstawienia"),
                Step.Form<F_Parametry>(f => { reopened = Shown(f); Choose(f, 1, 1, 4, 0, "05", "Czechy"); Driver.Get<Button>(f, "btnExit").PerformClick(); }),
                Step.Click("btnUstawienia"),
                Step.Form<F_Parametry>(f => { afterZakoncz = Shown(f); Driver.Get<Button>(f, "btnExit").PerformClick(); }),
                Step.Click("btnClose"));
            // A second Run starts the program again and shows whether saved settings outlive a
            // restart.
            Driver.Run(
                Step.Licence(), Step.Message("Brak licencji"),
                Step.Click("btnUstawienia"),
                Step.Form<F_Parametry>(f => { afterRestart = Shown(f); Driver.Get<Button>(f, "btnExit").PerformClick(); }),
                Step.Click("btnClose"));

            Assert.Equal("brak|spacja|Z1|51|23|Polska", first);
            Assert.Equal("Ulica Kod Miasto|;|Z2|61|08|Niemcy", reopened);
            // The 1, 1, 4, 0 choices made before btnExit are absent, so closing without saving
            // keeps nothing.
            Assert.Equal(reopened, afterZakoncz);
            Assert.Equal(reopened, afterRestart);
        }

        [Fact]
        public void OProgramie_ShowsNameAndVersion_AndCloses()
        {
            string shown = null;
            Driver.Run(
                Step.Licence(), Step.Message("Brak licencji"),
                Step.Click("btnAbout"),
                Step.Form<F_About>(f => { shown = Driver.Get<Label>(f, "lblNazwa").Text + " " + Driver.Get<Label>(f, "lblWersja").Text; Driver.Get<Button>(f, "btnOK").PerformClick(); }),
                Step.Click("btnClose"));

            // The expected version comes from the assembly's ProductVersion, so a new build
            // version doesn't break the test.
            Assert.Equal("Konwerter pliku JPK-VAT do systemu REKORD Wersja " + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(F_Main).Assembly.Location).ProductVersion, shown);
        }
    }
}
