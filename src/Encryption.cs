/*
 * Encrypts and decrypts data with AES in a layout where a fresh random 16-byte IV is written first
 * and the ciphertext follows it. Each decryptor reads the first 16 bytes back as the IV and then
 * wraps the rest of the stream in a CryptoStream. The outer class holds string and byte-array
 * variants that read or write the streams directly, and ReadPlaintext collects the decrypted
 * bytes. The nested AES class sends every encryption through its stream overload and every
 * decryption through Decrypt, which buffers the whole plaintext before releasing it. Keys are used
 * as given, so each must be a length AES accepts, and no state is kept between calls.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Security.Cryptography;

namespace uk.co.RenbeFen
{
    public static class Encryption
    {
        /// <summary>
        /// Encodes the text with StreamWriter's default UTF-8 encoding into a MemoryStream after
        /// the IV. It returns silently, writing nothing, on empty text, a missing key or a null
        /// output.
        /// </summary>
        private static void EncryptOld(string plainText, Stream encryptedOutput, byte[] key)
        {
            if (plainText == null || plainText == string.Empty)
            {
                return;
            }

            if (key == null || key.Length == 0)
            {
                return;
            }

            if (encryptedOutput == null)
            {
                return;
            }

            // AesManaged defaults to CBC mode with PKCS7 padding, so the ciphertext is always a
            // whole number of 16-byte blocks.
            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                var iv = new byte[16];
                // A new random IV on every call means encrypting the same text twice gives
                // different bytes.
                using (var rng = new RNGCryptoServiceProvider())
                    rng.GetBytes(iv);
                aesAlg.IV = iv;

                using (var ms = new MemoryStream())
                {
                    using (var encryptor = aesAlg.CreateEncryptor())
                    {
                        ms.Write(iv, 0, iv.Length);
                        using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        {
                            using (var sw = new StreamWriter(cs))
                                sw.Write(plainText);
                            // This runs after the StreamWriter is disposed, which disposes the
                            // CryptoStream and so writes the final padded block.
                            // MemoryStream.ToArray still works once that stream is closed, and
                            // encryptedOutput itself is left open.
                            var msb = ms.ToArray();
                            encryptedOutput.Write(msb, 0, msb.Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects the stream to be positioned at the IV. It reads the IV, then decrypts the rest
        /// and decodes it as UTF-8 text. It returns null on null or empty input or a missing key,
        /// and reading Length requires a seekable stream.
        /// </summary>
        private static string DecryptOld(Stream encryptedInput, byte[] key)
        {
            if (encryptedInput == null || encryptedInput.Length == 0)
            {
                return null;
            }

            if (key == null || key.Length == 0)
            {
                return null;
            }

            var iv = new byte[16];
            encryptedInput.Read(iv, 0, iv.Length);

            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                using (var decryptor = aesAlg.CreateDecryptor())
                {
                    using (var cs = new CryptoStream(encryptedInput, decryptor, CryptoStreamMode.Read))
                    {
                        using (var reader = new StreamReader(cs))
                            return reader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the decrypted bytes, or null when the input is too short to hold an IV or the
        /// key is missing. The input stream is disposed together with the CryptoStream.
        /// </summary>
        public static byte[] AESDecryptOld(byte[] key, Stream encryptedInput)
        {
            if (encryptedInput == null || encryptedInput.Length < 16)
            {
                return null;
            }

            if (key == null || key.Length == 0)
            {
                return null;
            }

            // The buffer is sized from the whole stream length minus the IV, so the stream is
            // assumed to start at position 0; for example 48 bytes in give a 32-byte buffer even
            // though padding makes the plaintext shorter, so the result is cut to the bytes read.
            byte[] buffer = new byte[encryptedInput.Length - 16];
            var iv = new byte[16];
            // Reading the IV moves the stream to the first ciphertext byte, which is where the
            // CryptoStream starts consuming.
            encryptedInput.Read(iv, 0, iv.Length);

            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                using (var decryptor = aesAlg.CreateDecryptor())
                {
                    using (var cs = new CryptoStream(encryptedInput, decryptor, CryptoStreamMode.Read))
                    {
                        return ReadPlaintext(cs, buffer);
                    }
                }
            }
        }

        public static byte[] AESDecryptOld(byte[] key, Stream encryptedInput, bool gibberish)
        {
            if (encryptedInput == null || encryptedInput.Length < 16)
            {
                return null;
            }

            if (key == null || key.Length == 0)
            {
                return null;
            }

            byte[] buffer = new byte[encryptedInput.Length - 16];
            var iv = new byte[16];
            encryptedInput.Read(iv, 0, iv.Length);

            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                using (var decryptor = aesAlg.CreateDecryptor())
                {
                    using (var cs = new CryptoStream(encryptedInput, decryptor, CryptoStreamMode.Read))
                    {
                        return ReadPlaintext(cs, buffer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads until the stream ends or the buffer is full, and returns only the bytes read.
        /// </summary>
        static byte[] ReadPlaintext(Stream cs, byte[] buffer)
        {
            int total = 0, n;
            // With a 32-byte buffer and 16 bytes of plaintext, the first Read returns 16 and the
            // next returns 0. The loop stops at total 16 and the array is cut to 16. Once the
            // buffer is full, the total check ends the loop without another Read.
            while (total < buffer.Length && (n = cs.Read(buffer, total, buffer.Length - total)) > 0)
                total += n;
            Array.Resize(ref buffer, total);
            return buffer;
        }

        /// <summary>
        /// Unlike the string overload, this writes the IV and ciphertext straight into
        /// encryptedOutput. Disposing the CryptoStream also closes encryptedOutput, so the caller
        /// cannot write to it afterwards.
        /// </summary>
        public static void EncryptOld(byte[] plainText, Stream encryptedOutput, byte[] key)
        {
            if (plainText == null || plainText.Length == 0)
            {
                return;
            }

            if (key == null || key.Length == 0)
            {
                return;
            }

            if (encryptedOutput == null)
            {
                return;
            }

            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                var iv = new byte[16];
                using (var rng = new RNGCryptoServiceProvider())
                    rng.GetBytes(iv);
                aesAlg.IV = iv;

                using (var encryptor = aesAlg.CreateEncryptor())
                {
                    encryptedOutput.Write(iv, 0, iv.Length);
                    using (var cs = new CryptoStream(encryptedOutput, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(plainText, 0, plainText.Length);
                    }
                }
            }
        }

        public static class AES
        {
            /// <summary>
            /// Empty input still yields output: CopyTo writes nothing and FlushFinalBlock emits one
            /// full padding block, so 0 bytes in give 16 IV bytes plus 16 ciphertext bytes, 32 in
            /// all. A null argument or empty key returns without writing anything.
            /// </summary>
            public static void Encrypt(Stream unencryptedInput, Stream encryptedOutput, byte[] key)
            {
                if (unencryptedInput == null)
                {
                    return;
                }

                if (encryptedOutput == null)
                {
                    return;
                }

                if (key == null || key.Length == 0)
                {
                    return;
                }

                using (var aesAlg = new AesManaged())
                {
                    aesAlg.Key = key;
                    var iv = new byte[16];
                    using (var rng = new RNGCryptoServiceProvider())
                        rng.GetBytes(iv);
                    aesAlg.IV = iv;

                     using (var ms = new MemoryStream())
                     {
                        // GC.GetTotalMemory(true) forces a full collection before it reports, so
                        // these log lines add that cost to each call.
                        System.Console.WriteLine("Encryption.AES: encrypt stream-strema: GC Before:" + GC.GetTotalMemory(true));

                        using (var encryptor = aesAlg.CreateEncryptor())
                        {
                            ms.Write(iv, 0, iv.Length);
                            using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                            {
                                unencryptedInput.CopyTo(cs);
                                // FlushFinalBlock is needed because ms is read before the
                                // CryptoStream is disposed; without it the last padded block would
                                // be missing from msb.
                                cs.FlushFinalBlock();

                                var msb = ms.ToArray();
                                encryptedOutput.Write(msb, 0, msb.Length);

                                msb = null;
                            }
                        }

                        System.Console.WriteLine("Encryption.AES: encrypt stream-strema: GC After:" + GC.GetTotalMemory(true));
                    }
                }
            }

            /// <summary>
            /// The text goes through StreamWriter's default UTF-8 encoding into a MemoryStream that
            /// is rewound and handed to the stream overload. A null string writes nothing, so it
            /// encrypts the same as empty text.
            /// </summary>
            public static void Encrypt(string plainText, Stream encryptedOutput, byte[] key)
            {

                using (var ms = new MemoryStream())
                {
                    using (var sw = new StreamWriter(ms))
                    {
                        sw.AutoFlush = true; // without this, streamwriter didn't write anything to the memory
                        sw.Write(plainText);

                        // Writing left the position at the end, so without rewinding, CopyTo in
                        // the stream overload would read nothing.
                        ms.Position = 0;



                        Encrypt(ms, encryptedOutput, key);
                    }
                }
            }

            /// <summary>
            /// A null array throws from MemoryStream.Write, since this overload does no checks of
            /// its own.
            /// </summary>
            public static void Encrypt(byte[] unencryptedBytes, Stream encryptedOutput, byte[] key)
            {
                using (var ms = new MemoryStream())
                {
                    ms.Write(unencryptedBytes, 0, unencryptedBytes.Length);

                    ms.Position = 0;



                    Encrypt(ms, encryptedOutput, key);
                    ms.Flush();
                }
            }

            /// <summary>
            /// Returns the decrypted text, or an empty string when Decrypt wrote nothing, as
            /// happens with a missing key or a failed decryption.
            /// </summary>
            public static string DecryptToString(Stream encryptedInput, byte[] key)
            {
                var ret = string.Empty;
                using (var outms = new MemoryStream())
                {
                    using (var sw = new StreamWriter(outms))
                    {
                        Decrypt(encryptedInput, outms, key);

                        // Decrypt's CopyTo leaves outms positioned at its end, so a nonzero
                        // Position means plaintext arrived. The stream is rewound before it is
                        // read.
                        if (outms.Position > 0)
                        {
                            outms.Position = 0;
                            using (StreamReader r = new StreamReader(outms))
                                ret = r.ReadToEnd();
                        }
                    }

                }
                return ret;
            }

            /// <summary>
            /// Returns null rather than an empty array when nothing was decrypted.
            /// </summary>
            public static byte[] DecryptToByteArray(Stream encryptedInput, byte[] key)
            {
                byte[] ret = null;
                using (var outms = new MemoryStream())
                {
                    Decrypt(encryptedInput, outms, key);

                    if (outms.Length > 0)
                    {
                        ret = outms.ToArray();
                    }
                }
                return ret;
            }

            /// <summary>
            /// encryptedInput is disposed via this routine.
            /// decryptedOutput is written from its current position.
            /// </summary>
            public static void Decrypt(Stream encryptedInput, Stream decryptedOutput, byte[] key)
            {
                // Reading Length means encryptedInput must be seekable, and the stream must sit at
                // the IV.
                if (encryptedInput == null || encryptedInput.Length == 0)
                {
                    return;
                }

                if (decryptedOutput == null)
                {
                    return;
                }

                if (key == null || key.Length == 0)
                {
                    return;
                }

                var iv = new byte[16];
                encryptedInput.Read(iv, 0, iv.Length);

                using (var aesAlg = new AesManaged())
                {
                    aesAlg.Key = key;
                    aesAlg.IV = iv;
                    using (var decryptor = aesAlg.CreateDecryptor())
                    {
                        using (var cs = new CryptoStream(encryptedInput, decryptor, CryptoStreamMode.Read))
                        {

                            // Reads in 512 KiB chunks into plainBuffer, so the whole plaintext is
                            // held in memory. It is copied to decryptedOutput only when every read
                            // succeeds.
                            using (var reader = new BinaryReader(cs))
                            using (var plainBuffer = new MemoryStream())
                            {
                                int lnRead = 1;
                                bool completed = true;
                                byte[] dataBuffer = new byte[524288];

                                while (lnRead > 0)
                                {
                                    try
                                    {
                                        lnRead = reader.Read(dataBuffer, 0, dataBuffer.Length);
                                    }
                                    catch (Exception)
                                    {
                                        // An exception while reading, such as a padding error from
                                        // a wrong key or damaged data, ends the loop and leaves
                                        // decryptedOutput untouched. Callers then see no output
                                        // instead of an exception.
                                        completed = false;
                                        break;
                                    }
                                    // On the final pass lnRead is 0, so this writes nothing and
                                    // the loop condition then ends the loop.
                                    plainBuffer.Write(dataBuffer, 0, lnRead);
                                }

                                if (completed)
                                {
                                    plainBuffer.Position = 0;
                                    plainBuffer.CopyTo(decryptedOutput);
                                }

                                dataBuffer = null;
                            }
                        }
                    }

                    // Logged whether or not decryption completed, after the CryptoStream and
                    // encryptedInput have been disposed.
                    System.Console.WriteLine("Encryption: Decrypt: endpoint");
                }
            }
        }
    }
}
