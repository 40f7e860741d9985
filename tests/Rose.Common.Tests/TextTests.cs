/*
 * Exercises the string, conversion and random helpers. Tests cover expected outputs for ordinary
 * input and the null, false or unchanged results for blank or malformed input. They also cover
 * getText without a separator, and a concurrency run after which GetRandom must still give nonzero
 * values.
 */
using Rose.Common.Utils;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Rose.Common.Tests
{
    public class TextTests
    {
        public class Item
        {
            public string Name { get; set; }
        }

        [Fact]
        public void Text_and_number_utilities()
        {
            // Commas, parentheses and the hyphen split words, and the expected list drops the word
            // "of".
            var words = StringUtils.normalize(StringUtils.tokenize("The cat, of (big) world-wide"));
            Assert.Equal(new[] { "The", "cat", "big", "world", "wide" }, words);
            Assert.Equal("a-b-c-d-e", StringUtils.ToSafeUrlTitle("a b.c/d?e"));
            Assert.True(StringUtils.IsValidEmailAddress("someone@rose.test"));
            Assert.Equal("1,2,3", ConvertUtil.ConvertArrToString(new[] { 1, 2, 3 }));
            Assert.Equal(new[] { "a", "b" }, ConvertUtil.ConvertStringToArr("a,b"));
            // Groups of three digits are joined with '/', and a fractional part is kept as it is.
            Assert.Equal("1/234/567", ConvertUtil.ToCommaSeperatedFormat("1234567"));
            Assert.Equal("1/234/567.25", ConvertUtil.ToCommaSeperatedFormat("1234567.25"));
            Assert.Equal("x", ConvertUtil.FromXml<Item>("<Item><Name>x</Name></Item>").Name);
            Assert.Equal("/cde", new StringUtils().getText("a/b/cdefgh", 4, '/'));
            // With bounds 5 and 6 the only value accepted is 5, so the upper bound is exclusive.
            Assert.Equal(5, MathUtils.GetRandom(5, 6));
        }

        [Fact]
        public void GetRandom_stays_random_under_concurrent_calls()
        {
            // Unguarded concurrent use wears a shared Random's state down until it gives only zeros.
            Parallel.For(0, 8, t =>
            {
                // Eight parallel workers make two million calls each, sixteen million in all.
                for (var i = 0; i < 2000000; i++)
                    MathUtils.GetRandom(0, 1000);
            });
            // A hundred later draws from 0 to 999 must include at least one nonzero value.
            Assert.Contains(Enumerable.Range(0, 100).Select(i => MathUtils.GetRandom(0, 1000)), v => v != 0);
        }

        [Fact]
        public void Blank_or_bad_input_gives_null_false_or_the_input()
        {
            Assert.Null(StringUtils.ToSafeUrlTitle("  "));
            Assert.False(StringUtils.IsValidEmailAddress("not an address"));
            Assert.Null(ConvertUtil.ConvertArrToString(new int[0]));
            Assert.Null(ConvertUtil.ConvertStringToArr(" "));
            Assert.Equal("123", ConvertUtil.ToCommaSeperatedFormat("123"));
            // Null input gives an empty string, not null as the other blank cases do.
            Assert.Equal("", ConvertUtil.ToCommaSeperatedFormat(null));
            // Truncated XML yields null instead of an exception.
            Assert.Null(ConvertUtil.FromXml<Item>("<Item><Name>"));
            Assert.Null(new StringUtils().getText(" ", 4, '/'));
        }

        [Fact]
        public void getText_without_separator_cuts_the_whole_text()
        {
            Assert.Equal("abc", new StringUtils().getText("abcdef", 3, null));
            // Text shorter than the requested length comes back whole.
            Assert.Equal("ab", new StringUtils().getText("ab", 3, null));
        }
    }
}
