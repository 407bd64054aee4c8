/*
 * Encrypts a password with Triple DES under a key derived from the user name by MD5 and returns it
 * as Base64, so the same name and password always give the same output.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace KMWSDL.PasswordEncrypt
{
  public class PasswordEncrypt
  {
    private const string strMagicWord1 = "km-wsdl";
    private const string strMagicWord2 = "security";

    public PasswordEncrypt()
    {
    }

    public string getPasswordString(string sUserName, string sPassword)
    {
      // An empty name yields null, and an empty password with a name yields an empty string; a
      // null for either throws here on Length.
      if(sUserName.Length == 0)
        return null;

      if(sPassword.Length == 0)
        return string.Empty;

      string str1, str2;
      byte[] byte1, byte2;

      str1 = sUserName + strMagicWord1;
      byte1 = Encoding.UTF8.GetBytes(str1);

      str2 = strMagicWord2 + sUserName;
      byte2 = Encoding.UTF8.GetBytes(str2);

      MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
      byte[] keyMD5 = md5.ComputeHash(byte1);
      byte[] keyEndMD5 = md5.ComputeHash(byte2);

      // The key takes all 16 bytes of the first hash, then the first 8 of the second, making a
      // 24-byte three-key Triple DES key.
      byte[] keyByte = new byte[24];
      int i;
      for(i = 0; i < 16; i++)
        keyByte[i] = keyMD5[i];
      for(int j = 0; j < 8; j++)
        keyByte[16+j] = keyEndMD5[j];

      TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

      tdes.Mode = CipherMode.ECB;
      tdes.Key = keyByte;
      tdes.IV = GenerateIV(keyByte, tdes.IV.Length);
      tdes.Padding = PaddingMode.PKCS7;
   

      byte[] buff;

      buff = UTF8Encoding.UTF8.GetBytes(sPassword);

      MemoryStream msEncrypt = new MemoryStream();
      CryptoStream csEncrypt = new CryptoStream(msEncrypt, tdes.CreateEncryptor(tdes.Key, tdes.IV), CryptoStreamMode.Write);

      csEncrypt.Write(buff, 0, buff.Length);
      // Closing flushes the final PKCS7 block before ToArray; for example, a 5-byte password pads
      // to one 8-byte block, which is 12 Base64 characters.
      csEncrypt.Close();
      byte[] encrypted = msEncrypt.ToArray();
      msEncrypt.Close();

      return System.Convert.ToBase64String(encrypted);
    }

    static private byte[] GenerateIV(byte[] keyByte, int len)
    {
      byte[] iv = new byte[len];
      for(int i = 0; i < len; ++i)
        iv[i] = 0;

      return iv;

    }
  }
}
