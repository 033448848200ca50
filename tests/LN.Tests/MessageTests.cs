/*
 * Checks two static lookups on zLNSFDLiner: the keyword text for a PatInfo_Type value, and the
 * message text for an error, which falls back to the enum member's own name when no resource text
 * exists.
 */
using LN;
using Xunit;

namespace LN.Tests
{
    public class MessageTests
    {
        [Fact]
        public void KeyWord_OfPatInfoTypeBase_IsTheLanguageLibraryText()
        {
            Assert.Equal("ベース", zLNSFDLiner.Get_KeyWord(zLNSFDLiner.Enums.PatInfo_Type.Base));
        }

        [Fact]
        public void TextErrMessage_GivesResourceText_OrTheMemberNameWhenThereIsNone()
        {
            Assert.Equal("({0}の)AreaID に、({1}の)KP領域ID が見つかりません。",
                zLNSFDLiner.Get_TextErrMessage(zLNSFDLiner.Enums.Err.AreaData_AreaID));
            Assert.Equal("Slope_", zLNSFDLiner.Get_TextErrMessage(zLNSFDLiner.Enums.Err.Slope_));
        }
    }
}
