using Xunit;

namespace UnicodeSeqChecker.Tests
{
    public class SyntaxCheckerTests
    {
        [Theory]
        [InlineData("க்\u200Cஷ", " க்\u200Cஷ")]
        [InlineData("கா க\u200Cஷ", " கா க<\u200C>ஷ")]
        [InlineData("ක්\u200Dෂ", " ක්\u200Dෂ")]
        [InlineData("කා ම\u200Dෂ", " කා ම<\u200D>ෂ")]
        public void JoinerNeedsConsonantSignJustBefore(string text, string expected)
        {
            Assert.Equal(expected, new MultiLanguage.Class.SyntaxChecker().CheckSyntax(text));
        }
    }
}
