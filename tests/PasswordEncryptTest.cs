/*
 * xUnit tests that fix getPasswordString's exact output for set inputs, including an empty
 * argument in either position.
 */
using Xunit;

namespace KMWSDL.PasswordEncrypt
{
  public class PasswordEncryptTest
  {
    [Fact]
    public void EncryptsPassword()
    {
      Assert.Equal("U7p05Juv3RE=", new PasswordEncrypt().getPasswordString("alice", "secret"));
    }

    [Fact]
    public void EmptyInputs()
    {
      // An empty first argument is expected to give null, but an empty second argument gives an
      // empty string.
      Assert.Null(new PasswordEncrypt().getPasswordString("", "secret"));
      Assert.Equal("", new PasswordEncrypt().getPasswordString("alice", ""));
    }
  }
}
