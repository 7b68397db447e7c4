/*
 * Decrypts Base64 ciphertext that was made with an RSA private key, using the matching Base64 DER
 * public key and PKCS#1 v1.5 padding from Bouncy Castle. It decodes the joined plaintext as UTF-8,
 * and any bad key, block or padding throws.
 */
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;

namespace CALBEVIK_RSAHelper
{
    public class CALBEVIK_RSAHelper
    {
        /// <summary>
        /// 用公钥解密服务端私钥加密的文本（Base64）；失败时抛出异常
        /// </summary>
        /// <param name="cipherText">密文（Base64）</param>
        /// <param name="publicKey">公钥（Base64 DER）</param>
        public static string DecryptString(string cipherText, string publicKey)
        {
            AsymmetricKeyParameter key = PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            IAsymmetricBlockCipher engine = new Pkcs1Encoding(new RsaEngine());
            engine.Init(false, key);
            byte[] data = Convert.FromBase64String(cipherText);
            // When decrypting, the block size is the modulus length in bytes. A 1024-bit key gives
            // 128-byte blocks, so 256 bytes of data are two blocks.
            int blockSize = engine.GetInputBlockSize();
            using (MemoryStream ms = new MemoryStream())
            {
                for (int offset = 0; offset < data.Length; offset += blockSize)
                {
                    byte[] block = engine.ProcessBlock(data, offset, Math.Min(blockSize, data.Length - offset));
                    ms.Write(block, 0, block.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
