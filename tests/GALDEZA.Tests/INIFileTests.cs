using System.IO;
using lanroVio;
using Xunit;

namespace GALDEZA.Tests
{
    public class INIFileTests
    {
        [Fact]
        public void Values_StayInTheirOwnSection_AndMissingOnesAreEmpty()
        {
            string file = Path.GetTempFileName();
            File.Delete(file);
            Assert.Equal("", INIFile.ReadValue("Rejestracja", "Numer", file));

            INIFile.WriteValue("Rejestracja", "Numer", "111", file);
            INIFile.WriteValue("Global", "Numer", "222", file);
            INIFile.WriteValue("Rejestracja", "Inny", "333", file);
            INIFile.WriteValue("rejestracja", "NUMER", "444", file);

            Assert.Equal("444", INIFile.ReadValue("Rejestracja", "Numer", file));
            Assert.Equal("222", INIFile.ReadValue("Global", "Numer", file));
            Assert.Equal("333", INIFile.ReadValue("Rejestracja", "Inny", file));
            Assert.Equal("", INIFile.ReadValue("Global", "Inny", file));
            Assert.Equal("", INIFile.ReadValue("Reg", "Numer", file));
            Assert.Equal(new[] { "[Rejestracja]", "NUMER=444", "Inny=333", "[Global]", "Numer=222" }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
