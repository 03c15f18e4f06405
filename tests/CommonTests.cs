/*
 * Checks the shared helpers in ZenviLio.Pritatra.Common. Compression and password encryption must
 * both round-trip. Full rights may only be granted to the RightFull and Admin levels. With no
 * dongle plugged in, GreenDog must report limited rights.
 */
using System.IO;
using System.Text;
using Xunit;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CompressRoundTrips()
        {
            byte[] data = Encoding.UTF8.GetBytes(new string('表', 1000));
            byte[] packed = Function.Compress(data);
            // The input is one character repeated 1000 times, which is 3000 bytes in UTF-8, so any
            // working compressor must shrink it.
            Assert.True(packed.Length < data.Length);
            Assert.Equal(data, Function.Decompress(packed));
        }

        [Fact]
        public void PasswordCipherRoundTripsAndKeepsEmpty()
        {
            string cipher = Function.Encrypt("工程密码1", Function.PasswordKey);
            Assert.NotEqual("工程密码1", cipher);
            // Encrypting the same text twice must give the same cipher, so the stored passwords
            // can be compared as text.
            Assert.Equal(cipher, Function.Encrypt("工程密码1", Function.PasswordKey));
            Assert.Equal("工程密码1", Function.Decrypt(cipher, Function.PasswordKey));
            // The library database password constant is expected to encrypt to an empty string,
            // and an empty cipher decrypts to empty.
            Assert.Equal(string.Empty, Function.Encrypt(Function.LIBDB_PASSWORD, Function.PasswordKey));
            Assert.Equal(string.Empty, Function.Decrypt(string.Empty, Function.PasswordKey));
        }

        [Fact]
        public void FullRightsOnlyForRegisteredUsers()
        {
            Assert.True(Function.IsRightFull(UserRightType.RightFull));
            Assert.True(Function.IsRightFull(UserRightType.Admin));
            Assert.False(Function.IsRightFull(UserRightType.TempUse));
            Assert.False(Function.IsRightFull(UserRightType.RightLimit));
        }

        [Fact]
        public void DongleAbsentRefusesFullRights()
        {
            // This test assumes the machine running it has no dongle attached, so CheckLock falls
            // back to RightLimit.
            GreenDog dog = new GreenDog();
            Assert.False(dog.IsInsertLock());
            Assert.Equal(UserRightType.RightLimit, dog.CheckLock());
        }
    }
}
