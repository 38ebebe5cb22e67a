/*
 * These tests check the encryption of visitor fields. The Decrypt properties store an encrypted
 * value and return the plain one, including a DateTime, and decrypting text that was never
 * encrypted gives an empty string.
 */
using System;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// Visitor records keep personal fields encrypted; the ...Decrypt properties read and write the plain value.
    /// </summary>
    public class CryptorEngineTests
    {
        [Fact]
        public void VisitorPersonalFieldsAreStoredEncryptedAndReadBackPlain()
        {
            var visitor = new VisitorDto { PersonalTrainerNameDecrypt = "Maria Silva", LastPaymentDecrypt = new DateTime(2026, 3, 5, 14, 30, 0) };

            // PersonalTrainerName holds the stored form, which must differ from the plain text.
            Assert.NotEqual("Maria Silva", visitor.PersonalTrainerName);
            Assert.Equal("Maria Silva", visitor.PersonalTrainerNameDecrypt);
            Assert.Equal(new DateTime(2026, 3, 5, 14, 30, 0), visitor.LastPaymentDecrypt);
        }

        [Fact]
        public void PlainTextLeftInAnEncryptedColumnReadsAsEmpty()
        {
            Assert.Equal(string.Empty, CryptorEngine.Decrypt("legacy plain text"));
        }
    }
}
