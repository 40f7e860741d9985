/*
 * Checks that StaticEnumFactory.GetList turns an enum's MemberTitle labels into value and title
 * pairs, and that it gives null for an enum without them.
 */
using Rose.Common.BusinessLayer.Coding;
using Rose.Common.BusinessLayer.Enums;
using System.Collections.Generic;
using Xunit;

namespace Rose.Common.Tests
{
    public class EnumTitleTests
    {
        [Fact]
        public void GetList_gives_the_MemberTitle_labels_of_an_enum()
        {
            var list = StaticEnumFactory.GetInstance().GetList(typeof(DocumentState));

            // There are eleven entries in value order, checked at both ends: 1 first and 11 last.
            Assert.Equal(11, list.Count);
            Assert.Equal(new KeyValuePair<int, string>(1, "Wait On PSL"), list[0]);
            Assert.Equal(new KeyValuePair<int, string>(11, "PostToClient"), list[10]);
        }

        [Fact]
        public void GetList_gives_null_for_an_enum_without_MemberTitle()
        {
            Assert.Null(StaticEnumFactory.GetInstance().GetList(typeof(Priority)));
        }
    }
}
