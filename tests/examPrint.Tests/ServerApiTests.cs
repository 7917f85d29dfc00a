/*
 * Calls serverApiHelper directly and checks its return values and messages against the server's
 * fixed data. A login sets the shared common.userCode and common.userId that later calls use. On
 * failure a call returns false and puts either the server's own text or a fixed prefixed message
 * into the ref msg parameter. A query that matches nothing still succeeds, with an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using examPrint.model;
using examPrint.util;
using Xunit;

namespace examPrint.Tests
{
    /// <summary>serverApiHelper's calls against the server stand-in.</summary>
    public class ServerApiTests
    {
        [Fact]
        public void LoginSetsTheUserOrReturnsTheServersMessage()
        {
            string msg = string.Empty;
            Assert.True(serverApiHelper.LoginServer("admin", "123456", ref msg));
            Assert.Equal("admin", common.userCode);
            Assert.Equal(1001, common.userId);

            // With a wrong password the call returns false, and msg carries the server's text word
            // for word.
            Assert.False(serverApiHelper.LoginServer("admin", "wrong", ref msg));
            Assert.Equal("用户名或密码错误", msg);
        }

        [Fact]
        public void CentresOfAUserWithNoneOrAnUnknownUserFail()
        {
            List<orgInfo> orgs = new List<orgInfo>();
            string msg = string.Empty;
            // The user guest exists but belongs to no centre, which gives its own message; an
            // unknown user fails with the generic prefix and leaves the list empty.
            Assert.False(serverApiHelper.getOrgInfo("guest", ref msg, ref orgs));
            Assert.Equal("该用户所属中心不明，请确定用户数据是否正确！", msg);

            Assert.False(serverApiHelper.getOrgInfo("nobody", ref msg, ref orgs));
            Assert.StartsWith("取得培训单位信息失败：", msg);
            Assert.Empty(orgs);
        }

        [Fact]
        public void NoMatchingClassIsAnEmptyListAndABadRequestFails()
        {
            FormHelper.LoginAsAdmin();
            List<classInfo> classes = new List<classInfo>();
            string msg = string.Empty;
            // Year 2000 matches no class, which is a success with an empty list; an unknown user
            // code, by contrast, makes the call fail.
            Assert.True(serverApiHelper.getClassInfo("2000", "", common.userCode, "1", "1", ref msg, ref classes));
            Assert.Empty(classes);

            Assert.False(serverApiHelper.getClassInfo("2000", "", "nobody", "1", "1", ref msg, ref classes));
            Assert.StartsWith("取得培训班信息失败：", msg);
        }

        [Fact]
        public void CardInfoFetchesPhotosQrImagesAndThePlaceholderForNoPhoto()
        {
            FormHelper.LoginAsAdmin();
            List<cardInfo> cards = FormHelper.CardsOf("PX01");

            cardInfo withPhoto = cards.Single(c => c.name == "李四");
            // The photo arrives as JPEG bytes, which start with FF D8, and a card without field1
            // gets no QR image.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, withPhoto.photoImgData.Take(2));
            Assert.Null(withPhoto.qrcodeImgData);

            cardInfo noPhoto = cards.Single(c => c.name == "吴十");
            // A person without a photo gets a BMP placeholder, recognisable by its BM header.
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(noPhoto.photoImgData, 0, 2));

            cardInfo withField1 = cards.Single(c => c.field1 != "");
            // The one card with field1 set also receives its QR image as JPEG bytes.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, withField1.qrcodeImgData.Take(2));
        }

        [Fact]
        public void SavingAnUnknownCardFails()
        {
            FormHelper.LoginAsAdmin();
            string msg = string.Empty;
            // An unknown test code makes the save fail, and msg carries the server's text.
            Assert.False(serverApiHelper.saveCardInfo(common.userCode, "T9999", "110101199711112234", "PX02", ref msg));
            Assert.Equal("没有找到要更新的制证人员", msg);
        }
    }
}
