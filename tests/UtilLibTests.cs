/*
 * Checks that EnumHelper's generic and Type-taking forms list an enum's members and count them,
 * agree with each other, keep one entry per member even when two members share a value, and throw
 * ArgumentException for types that are not enums.
 */
using System;
using Legacy;
using UtilLib;
using Xunit;

namespace Tests
{
    public class EnumHelperTests
    {
        /// <summary>
        /// First and Second both equal 1, so three results rather than two show that listing goes
        /// by member, not by distinct value.
        /// </summary>
        private enum WithDuplicate { First = 1, Second = 1, Third = 3 }

        [Fact]
        public void GetValuesListsMembersInFieldOrderAndCountsThem()
        {
            SoundAreaEnum[] values = EnumHelper.GetValues<SoundAreaEnum>();

            Assert.Equal(19, values.Length);
            Assert.Equal(SoundAreaEnum.HeartAortic, values[0]);
            Assert.Equal(SoundAreaEnum.HeartWhole, values[18]);
            // The last of 19 members holds 28, so the length counts members rather than following
            // the highest value.
            Assert.Equal(28, (int)values[18]);
            Assert.Equal(19, EnumHelper.GetLength<SoundAreaEnum>());
        }

        [Fact]
        public void DuplicateValuesAreListedOncePerMember()
        {
            Assert.Equal(new[] { WithDuplicate.First, WithDuplicate.Second, WithDuplicate.Third }, EnumHelper.GetValues<WithDuplicate>());
        }

        [Fact]
        public void TypeFormsGiveTheSameValuesAsTheGenericOnes()
        {
            object[] values = EnumHelper.GetValues(typeof(SoundPresetEnum));

            Assert.Equal(new object[] { SoundPresetEnum.Heart, SoundPresetEnum.LungLeft, SoundPresetEnum.LungRight, SoundPresetEnum.Bowel }, values);
            Assert.Equal(4, EnumHelper.GetLength(typeof(SoundPresetEnum)));
        }

        [Fact]
        public void NonEnumTypeIsRefused()
        {
            // Int is refused as well, even though it can back an enum.
            Assert.Throws<ArgumentException>(() => EnumHelper.GetValues<int>());
            Assert.Throws<ArgumentException>(() => EnumHelper.GetLength(typeof(string)));
        }
    }
}
