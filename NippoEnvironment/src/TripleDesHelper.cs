/*
 * Encrypts and decrypts strings with TripleDES, using a key and IV built from the two constants,
 * and returns raw cipher bytes. Both directions turn the constants and the text into bytes with
 * Encoding.Default, so text only round-trips when both sides use the same default encoding. An
 * empty string encrypts to null and null decrypts to "", so an empty value also survives a round
 * trip.
 */
using System;
using System.Security.Cryptography;

namespace NippoEnvironment {
    class TripleDesHelper {

        const string SecretKey = "PLACEHOLDER_3DES_KEY_24B";
        const string SecretIV  = "IV_PLCHD";

        public static byte[] Encrypt(string text) {

            if (text == "") {   // テキストが空文字の場合、nullを返して終了
                return null;
            }
            TripleDESCryptoServiceProvider desProvider = new TripleDESCryptoServiceProvider();

            System.IO.MemoryStream memStream = new System.IO.MemoryStream();

            // TripleDES needs a 16- or 24-byte key and an 8-byte IV; if either constant's byte
            // length changes, these assignments throw.
            byte[] secretKey = System.Text.Encoding.Default.GetBytes(TripleDesHelper.SecretKey);
            byte[] secretIV = System.Text.Encoding.Default.GetBytes(TripleDesHelper.SecretIV);

            desProvider.Key = secretKey;
            desProvider.IV = secretIV;

            byte[] original_data = System.Text.Encoding.Default.GetBytes(text);

            CryptoStream writeStream = new CryptoStream(memStream,
                desProvider.CreateEncryptor(), CryptoStreamMode.Write);

            writeStream.Write(original_data, 0, original_data.Length);
            // Closing the CryptoStream writes the final padded block; reading memStream before
            // this would lose it.
            writeStream.Close();

            byte[] encrypt_data = memStream.ToArray();
            memStream.Close();

            return encrypt_data;
        }

        public static string Decrypt(byte[] encrypt_data) {
            if (encrypt_data == null) {
                return "";
            }

            TripleDESCryptoServiceProvider desProvider = new TripleDESCryptoServiceProvider();

            System.IO.MemoryStream memStream = new System.IO.MemoryStream();

            byte[] secretKey = System.Text.Encoding.Default.GetBytes(TripleDesHelper.SecretKey);
            byte[] secretIV = System.Text.Encoding.Default.GetBytes(TripleDesHelper.SecretIV);

            desProvider.Key = secretKey;
            desProvider.IV = secretIV;

            // Any failure, such as bytes encrypted under another key or corrupt padding, yields ""
            // instead of an exception.
            try {
                CryptoStream writeStream = new CryptoStream(memStream,
                    desProvider.CreateDecryptor(secretKey, secretIV),
                    CryptoStreamMode.Write);

                writeStream.Write(encrypt_data, 0, encrypt_data.Length);
                writeStream.Close();

                byte[] original_data = memStream.ToArray();
                memStream.Close();

                return System.Text.Encoding.Default.GetString(original_data);
            }
            catch (Exception) {
                return "";
            }
        }
    }
}
