/*
 * Checks the GlobleClass helpers that turn import text into values: empty or unparseable text
 * gives null instead of throwing. The reply helpers fill all four fields of a JsonReturnFormat,
 * and settings text survives an encrypt and decrypt round trip.
 */
using Xunit;

namespace DBL.Tests
{
    // The rules of GlobleClass that MintSync's import values and JSON replies rest on.
    public class GlobleClassTests
    {
        /// <summary>
        /// Each test gets its own GlobleClass, so no state carries over between tests.
        /// </summary>
        private readonly GlobleClass g = new GlobleClass();

        [Fact]
        public void Val_parses_numbers_and_gives_null_for_empty_or_bad_text()
        {
            Assert.Equal(12.5, g.Val("12.5"));
            // Eleven significant digits with two decimals come back exactly.
            Assert.Equal(123456789.01, g.Val("123456789.01"));
            Assert.Null(g.Val(""));
            Assert.Null(g.Val("abc"));
        }

        [Fact]
        public void GetDate_renders_day_month_year_and_null_for_empty_or_bad_text()
        {
            // The time part is dropped and the date is rendered day first.
            Assert.Equal("31/01/2024", g.GetDate("2024-01-31T10:15:00"));
            Assert.Null(g.GetDate(""));
            Assert.Null(g.GetDate("not a date"));
        }

        [Fact]
        public void Check_maps_true_and_false_in_any_case_and_nothing_else()
        {
            // Case is ignored: "TRUE" gives 1 and "False" gives 0; any other word gives null.
            Assert.Equal(1, g.Check("TRUE"));
            Assert.Equal(0, g.Check("False"));
            Assert.Null(g.Check("yes"));
            Assert.Null(g.Check(""));
        }

        [Fact]
        public void Reply_codes_fill_all_four_fields_with_default_messages()
        {
            var jrf = new JsonReturnFormat();
            // A blank message makes the failure code fall back to its default text, "Data is not
            // valid", with errorCode "404".
            g._JRFFailureCode(jrf, " ");
            Assert.Equal(("false", "Data is not valid", 0, "404"), (jrf.success, jrf.message, jrf.status, jrf.errorCode));
            g._JRFSuccessCode(jrf);
            Assert.Equal(("true", "Data is valid. Record Save Successfully.", 1, ""), (jrf.success, jrf.message, jrf.status, jrf.errorCode));
            // The catch code copies the exception's message into the reply.
            g._JRFCatchCode(jrf, new System.Exception("boom"));
            Assert.Equal(("false", "boom", 0, "401 Error"), (jrf.success, jrf.message, jrf.status, jrf.errorCode));
        }

        [Fact]
        public void Settings_encrypted_by_the_cipher_come_back_through_EPDP()
        {
            string json = "{\"mainyewmintsync\":{\"connstr\":\"Data Source=127.0.0.1;Initial Catalog=Online\"}}";
            string sealedText = EnCryptDecrypt.CryptorEngine.Encrypt(json, true);
            Assert.NotEqual(json, sealedText);
            // Text encrypted with the flag true decrypts through EPDP to the same JSON; with
            // false, CryptorEngine decrypts its own output.
            Assert.Equal(json, EPDP.EPDP.YewMintSync_Decrypt(sealedText, true));
            Assert.Equal(json, EnCryptDecrypt.CryptorEngine.Decrypt(EnCryptDecrypt.CryptorEngine.Encrypt(json, false), false));
        }
    }
}
