using Xunit;

namespace time.track.tests
{
    public class CryptorEngineTests
    {
        [Fact]
        public void EncryptedTextDecryptsBack()
        {
            var encrypted = CryptorEngine.Encrypt("Maria Silva");
            Assert.NotEqual("Maria Silva", encrypted);
            Assert.Equal("Maria Silva", CryptorEngine.Decrypt(encrypted));
        }
    }
}
