/*
 * Encrypts and decrypts byte arrays with AES in ECB mode with PKCS7 padding, using a key built
 * from a string. Decrypt reverses Encrypt only when it is given the same key string.
 */
using System.Text;
using System.Security.Cryptography;

namespace Dap
{
   internal class AESCryptUtils
    {
       public static byte[] Encrypt(byte[] array, string key)
       {
           // Truncation counts characters, not bytes. The key's UTF-8 bytes must total 16, 24 or
           // 32 or setting Key throws; for example, a 32-character ASCII key gives a 256-bit key.
           if (key.Length > 32)
           {
               key = key.Substring(0, 32);
           }
           byte[] keys = System.Text.Encoding.UTF8.GetBytes(key);
           //构造AES加密算法
           var rijndael = new RijndaelManaged
           {
               Key = keys,
               Mode = CipherMode.ECB,
               Padding = PaddingMode.PKCS7

           };

           // PKCS7 always pads to the next whole 16-byte block: 20 input bytes give 32, and
           // exactly 16 also give 32.
           byte[] encryptBytes = rijndael.CreateEncryptor().TransformFinalBlock(array, 0, array.Length);
           return encryptBytes;
       }

       public static byte[] Decrypt(byte[] array, string key)
       {
           if (key.Length > 32)
           {
               key = key.Substring(0, 32);
           }
           byte[] keys = System.Text.Encoding.UTF8.GetBytes(key);
           //构造AES加密算法
           var rijndael = new RijndaelManaged
           {
               Key = keys,
               Mode = CipherMode.ECB,
               Padding = PaddingMode.PKCS7

           };

           byte[] decryptBytes = rijndael.CreateDecryptor().TransformFinalBlock(array, 0, array.Length);
           return decryptBytes;
       }
    }
}
