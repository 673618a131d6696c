/*
 * Turns licence text into Base64 AES cipher text and back with one fixed 32-byte key and 16-byte
 * vector. Encrypt goes from UTF-8 bytes to cipher bytes to Base64, and Decrypt runs that chain
 * backwards through the shared Transform.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZenbeVel
{
  /// <summary>
  /// Encrypts and decrypts the licence text with AES; the cipher text travels as Base64.
  /// The key is this build's own.
  /// </summary>
  internal class SimplerAES
  {
    private static readonly byte[] Key = {
      0x0A, 0xA7, 0x3A, 0xEF, 0x1D, 0x90, 0x37, 0x5E, 0xD3, 0x3D, 0xA4, 0x9C, 0x3C, 0x1E, 0xCD, 0x4B,
      0xE5, 0x14, 0xE3, 0x58, 0x4C, 0xA4, 0x2E, 0x13, 0xE8, 0x33, 0x83, 0xE7, 0x24, 0x08, 0xCB, 0x76 };
    private static readonly byte[] Vector = {
      0x47, 0xB8, 0x1E, 0x92, 0x6D, 0x05, 0xCA, 0x33, 0xF9, 0x7A, 0x24, 0xE0, 0x58, 0x9F, 0x11, 0xBD };

    public string Encrypt(string AText)
    {
      return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(AText), true));
    }

    public string Decrypt(string AEncrypted)
    {
      // Whitespace around the Base64 is trimmed first, so a trailing newline does not break the
      // decode.
      return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(AEncrypted.Trim()), false));
    }

    private static byte[] Transform(byte[] AData, bool AEncrypt)
    {
      using (Aes aes = Aes.Create())
      using (ICryptoTransform t = AEncrypt ? aes.CreateEncryptor(Key, Vector) : aes.CreateDecryptor(Key, Vector))
      using (MemoryStream ms = new MemoryStream())
      {
        // The CryptoStream is closed before ms.ToArray so its final padded block reaches the
        // buffer; read earlier, the output would lack it.
        using (CryptoStream cs = new CryptoStream(ms, t, CryptoStreamMode.Write))
          cs.Write(AData, 0, AData.Length);
        return ms.ToArray();
      }
    }
  }
}
