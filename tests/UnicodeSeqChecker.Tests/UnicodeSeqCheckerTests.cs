using Xunit;

namespace UnicodeSeqChecker.Tests
{
    public class UnicodeSeqCheckerTests
    {
        private static string Check(string text, bool autoCorrect = false)
        {
            return new UnicodeSeqChecker.Class.UnicodeSeqChecker().CheckSyntax(text, autoCorrect);
        }

        [Theory]
        [InlineData("කා", "කා")]
        [InlineData("ාක", "<ා>ක")]
        [InlineData("අා", "අ<ා>")]
        [InlineData("கா", "கா")]
        [InlineData("ாக", "<ா>க")]
        public void VowelSignFollowsConsonant(string text, string expected)
        {
            Assert.Equal(expected, Check(text));
        }

        [Theory]
        [InlineData("කං", "කං")]
        [InlineData("කාං", "කාං")]
        [InlineData("ංක", "<ං>ක")]
        public void AnusvaraFollowsConsonantOrItsVowelSign(string text, string expected)
        {
            Assert.Equal(expected, Check(text));
        }

        [Theory]
        [InlineData("ක්\u200Dෂ", "ක්\u200Dෂ")]
        [InlineData("ර\u200D්ක", "ර\u200D්ක")]
        [InlineData("ක\u200D", "ක<\u200D>")]
        public void SinhalaJoinerOnlyInConjunct(string text, string expected)
        {
            Assert.Equal(expected, Check(text));
        }

        [Theory]
        [InlineData("க்\u200Cஷ", "க்\u200Cஷ")]
        [InlineData("க\u200C", "க<\u200C>")]
        public void TamilNonJoinerOnlyInKaSha(string text, string expected)
        {
            Assert.Equal(expected, Check(text));
        }

        [Fact]
        public void AngleBracketsAreTakenOut()
        {
            Assert.Equal("கா", Check("<கா>"));
        }

        [Theory]
        [InlineData("අා", "ආ")]
        [InlineData("ාක", "ක")]
        [InlineData("கோ", "கோ")]
        public void AutoCorrectComposesAndDropsMisplacedSigns(string text, string expected)
        {
            Assert.Equal(expected, Check(text, true));
        }
    }
}
