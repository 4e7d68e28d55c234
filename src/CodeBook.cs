/*
 * Turns text into Base64 ciphertext and back with Rijndael in CBC mode, using a 256-bit key,
 * 256-bit blocks and zero padding. Encrypt and Decrypt each build the same cipher settings and the
 * same key and IV bytes on every call, so Decrypt only recovers text that Encrypt produced with
 * those bytes. An empty string passes through both methods unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

public class CodeBook{
    public CodeBook(){
    }

    public static string Encrypt(string sourceString){
        if(sourceString == ""){
            return sourceString;
        }
        var rijndael = new RijndaelManaged();
        // Zero padding fills the last block with NUL bytes, and Decrypt strips every NUL after
        // decoding instead of reading a padding length.
        rijndael.Padding = PaddingMode.Zeros;
        rijndael.Mode = CipherMode.CBC;
        rijndael.KeySize = 256;
        // A 256-bit block is 32 bytes, so the IV must also be 32 bytes. For example, a 5-byte
        // input pads to one block, giving 32 bytes or 44 Base64 characters.
        rijndael.BlockSize = 256;

        byte[] key, iv;
        key = Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_SECRET_KEY!");   //32 bytes
        iv = Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_SECRET_IV!!");   //32 bytes
        rijndael.Key = key;
        rijndael.IV = iv;

        // Leading and trailing whitespace is trimmed before encoding, so it does not come back
        // from Decrypt.
        byte[] strBytes = Encoding.UTF8.GetBytes(sourceString.Trim());
        ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);
        byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
        encryptor.Dispose();

        return Convert.ToBase64String(encBytes);
    }

    public static string Decrypt(string sourceString){
        if(sourceString == ""){
            return sourceString;
        }
        var rijndael = new RijndaelManaged();
        rijndael.Padding = PaddingMode.Zeros;
        rijndael.Mode = CipherMode.CBC;
        rijndael.KeySize = 256;
        rijndael.BlockSize = 256;

        byte[] key, iv;
        key = Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_SECRET_KEY!");   //32 bytes
        iv = Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_SECRET_IV!!");   //32 bytes
        rijndael.Key = key;
        rijndael.IV = iv;
        string decString = "";
        try{
            ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);
            // Bad Base64 or a failing decrypt step ends in the catch, which returns an empty
            // string.
            byte[] strBytes = Convert.FromBase64String(sourceString);
            // The buffer is as long as the ciphertext, and with zero padding the plaintext is
            // never longer. Any bytes Read leaves unfilled stay zero.
            byte[] decBytes = new byte[strBytes.Length];
            MemoryStream msDecrypt = new MemoryStream(strBytes);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            csDecrypt.Read(decBytes, 0, decBytes.Length);
            // Removing every NUL character clears both the zero padding and any unfilled tail of
            // decBytes.
            Regex RepCd = new Regex("\0", RegexOptions.Singleline);

            decString = Encoding.UTF8.GetString(decBytes);
            decString = RepCd.Replace(decString, "");
        } catch {
            decString = "";
        }
        return decString;
    }
}
