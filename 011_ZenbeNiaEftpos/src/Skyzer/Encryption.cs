/*
 * Byte-level checks for the Skyzer link. CalculateLRC gives the XOR check byte that MessageParser
 * verifies on every incoming frame. GenerateMAC chains single DES blocks over a payload to produce
 * a MAC, feeding its running 8-byte state through DES_Encrypt once per block and reusing one
 * buffer as both input and output.
 */
using System;
using System.Security.Cryptography;

namespace ZenbeNia.Eftpos.Skyzer
{
    class Encryption
    {
        /// <summary>
        /// XORs every byte together. For example, {0x01, 0x02, 0x03} gives 0x01^0x02 = 0x03, then
        /// 0x03^0x03 = 0x00. Null or empty input throws rather than returning 0.
        /// </summary>
        public static byte CalculateLRC(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                throw new ArgumentException("Data cannot be null or empty.");
            }

            byte lrc = 0x00;
            foreach (byte b in data)
            {
                lrc ^= b;
            }

            return lrc;
        }

        /// <summary>
        /// Chains blocks from a zero start: each 8-byte block is XORed into retMac, which is then
        /// encrypted with the 8-byte key. A 20-byte payload runs the loop for bytes 0-7 and 8-15,
        /// then finishes with bytes 16-19 plus four zero pad bytes.
        /// </summary>
        public static byte[] GenerateMAC(byte[] payload, byte[] desKey)
        {
            byte[] tmp = new byte[8];
            byte[] retMac = new byte[8];

            Array.Clear(tmp, 0, tmp.Length);
            Array.Clear(retMac, 0, retMac.Length);

            int index = 0;
            int bytesRemaining = payload.Length;

            while (bytesRemaining > 8 /* DES_BLOCK_LEN */)
            {
                Array.Copy(payload, index, tmp, 0, 8 /* DES_BLOCK_LEN */);

                for (int i = 0; i < 8 /* DES_BLOCK_LEN */; i++)
                    retMac[i] ^= tmp[i];

                DES_Encrypt(retMac, desKey, retMac);

                index += 8 /* DES_BLOCK_LEN */;
                bytesRemaining -= 8 /* DES_BLOCK_LEN */;
            }

            Array.Copy(payload, index, tmp, 0, bytesRemaining);

            // Zeroes the tail of tmp, which still holds the previous block's bytes. When the last
            // block is a full 8 bytes, no padding is added.
            while (bytesRemaining % 8 /* DES_BLOCK_LEN */ != 0)
                tmp[bytesRemaining++] = 0x00;

            for (int i = 0; i < 8 /* DES_BLOCK_LEN */; i++)
                retMac[i] ^= tmp[i];

            DES_Encrypt(retMac, desKey, retMac);

            // Only the first four bytes carry the MAC; the array stays 8 bytes long with the rest
            // zeroed.
            for (int i = 4; i < 8 /* DES_BLOCK_LEN */; i++)
                retMac[i] = 0x00;

            return retMac;
        }

        /// <summary>
        /// Performs a single-block DES encryption using the provided key.
        /// Input and output must both be exactly 8 bytes.
        /// </summary>
        private static void DES_Encrypt(byte[] inputData, byte[] key, byte[] outputData)
        {
            if (inputData == null || inputData.Length != 8)
            {
                throw new ArgumentException("Input data must be exactly 8 bytes.", nameof(inputData));
            }

            if (key == null || key.Length != 8)
            {
                throw new ArgumentException("Key must be exactly 8 bytes.", nameof(key));
            }

            if (outputData == null || outputData.Length != 8)
            {
                throw new ArgumentException("Output buffer must be exactly 8 bytes.", nameof(outputData));
            }

            using (DES des = DES.Create())
            {
                des.Key = key;
                des.IV = new byte[8]; // zero IV
                des.Mode = CipherMode.ECB; // single-block: no chaining needed
                des.Padding = PaddingMode.None; // exactly one block, no padding required

                using (ICryptoTransform encryptor = des.CreateEncryptor())
                {
                    // TransformFinalBlock returns a fresh array, so copying it back lets
                    // GenerateMAC pass retMac as both input and output.
                    byte[] encrypted = encryptor.TransformFinalBlock(inputData, 0, inputData.Length);
                    Array.Copy(encrypted, 0, outputData, 0, encrypted.Length);
                }
            }
        }
    }
}
