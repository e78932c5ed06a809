/*
 * Builds ready-to-use connection strings from named entries in the application config and maps
 * unit codes to display names. getconnString accepts one of three fixed entry names. It parses the
 * stored string with DbConnectionStringBuilder, passes the encrypted password value to Decrypt,
 * and writes the plain value back before returning the rebuilt string. Decrypt calls GenerateKeyIV
 * on every call, so a stored value can only be read if it was encrypted with the same passphrase,
 * salt, iteration count and key-then-IV byte order. getUnidades does not use the other members: it
 * reads the demo app setting and picks a code-to-name table.
 */
using System;
using System.Text;
using Oracle.ManagedDataAccess.Client;
using System.Configuration;
using System.Security.Cryptography;
using System.IO;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace DashBoard
{
    public class Conexao
    {
        /// <summary>
        /// Passphrase for the key derivation in GenerateKeyIV; changing it, or the salt below,
        /// makes every password already stored in the config undecryptable.
        /// </summary>
        private static readonly string MasterPassword = "<MASTER_PASSWORD>";
        // Sal desta instalação: Rfc2898DeriveBytes exige pelo menos 8 bytes.
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("<SALT_LOCAL>");

        /// <summary>
        /// Derives the AES key and IV with PBKDF2 over 10000 iterations, so each call costs the
        /// same fixed work and always yields the same pair for the same passphrase and salt.
        /// </summary>
        private static void GenerateKeyIV(out byte[] key, out byte[] iv)
        {
            using (var keyGen = new Rfc2898DeriveBytes(MasterPassword, Salt, 10000))
            {
                // 32 bytes gives an AES-256 key.
                key = keyGen.GetBytes(32);
                // The IV is the next 16 bytes of the same derived stream, not a separate
                // derivation, so the key must be taken first; swapping these two calls changes
                // both values.
                iv = keyGen.GetBytes(16);
            }
        }

        /// <summary>
        /// Returns the decrypted connection string for "OracleProton", "DashboardVarejo" or
        /// "MySQLNuvem"; any other name, including null, falls through every branch and yields an
        /// empty string.
        /// </summary>
        public static string getconnString(string nome)
        {

            string rconnString = "";
            if (nome == "OracleProton")
            {
                // The ConnectionStrings indexer returns null for a missing entry, so an absent
                // entry ends in a NullReferenceException here rather than an empty result.
                string encryptedConfigString = ConfigurationManager.ConnectionStrings["OracleProton"].ConnectionString;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = encryptedConfigString;

                // DbConnectionStringBuilder matches keys without regard to case; if no Password
                // key exists, the string is returned re-serialized but otherwise unchanged.
                if (builder.TryGetValue("Password", out object encryptedPassword))
                {
                    string encryptedPasswordStr = encryptedPassword.ToString();

                    string decryptedPassword = Conexao.Decrypt(encryptedPasswordStr);
                    builder["Password"] = decryptedPassword;
                }

                // Agora tem a connection string decriptada
                rconnString = builder.ConnectionString;
            }
            else if (nome == "DashboardVarejo")
            {
                // Same steps as the Oracle branch, applied to the DashboardVarejo entry.
                string encryptedConfigString = ConfigurationManager.ConnectionStrings["DashboardVarejo"].ConnectionString;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = encryptedConfigString;

                if (builder.TryGetValue("Password", out object encryptedPassword))
                {
                    string encryptedPasswordStr = encryptedPassword.ToString();

                    string decryptedPassword = Conexao.Decrypt(encryptedPasswordStr);
                    builder["Password"] = decryptedPassword;
                }

                // Agora tem a connection string decriptada
                rconnString = builder.ConnectionString;

            }
            else if (nome == "MySQLNuvem")
            {
                // Same steps again for the MySQL entry, except that the encrypted value is looked
                // up under the Pwd key.
                string encryptedConfigString = ConfigurationManager.ConnectionStrings["MySQLNuvem"].ConnectionString;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = encryptedConfigString;

                if (builder.TryGetValue("Pwd", out object encryptedPassword))
                {
                    string encryptedPasswordStr = encryptedPassword.ToString();

                    string decryptedPassword = Conexao.Decrypt(encryptedPasswordStr);
                    builder["Password"] = decryptedPassword;
                }

                // Agora tem a connection string decriptada
                rconnString = builder.ConnectionString;

            }


            // The builder output is a re-serialized form, so spacing and quoting may differ from
            // the text in the config file.
            return rconnString;
        }

        /// <summary>
        /// Expects Base64 text produced by AES with the key and IV from GenerateKeyIV, and returns
        /// the plaintext read as UTF-8.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            GenerateKeyIV(out byte[] key, out byte[] iv);
            // Throws FormatException when the stored value is not valid Base64, for example a
            // password left in plain text in the config.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;

                // Aes.Create defaults to CBC with PKCS7 padding; a wrong key or corrupted bytes
                // usually surface as a CryptographicException while reading the final block.
                using (var ms = new MemoryStream(cipherBytes))
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs, Encoding.UTF8))
                    return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Returns the display name for a unit code. A code not listed for the chosen table yields
        /// an empty string.
        /// </summary>
        public static string getUnidades(int codigo, string nome)
        {
            string retorno = "";
            string demo = System.Configuration.ConfigurationManager.AppSettings["demo"];
            // Only the exact value "N" selects the per-group tables; a missing setting (null) or
            // any other value uses the single table in the else branch.
            if (demo == "N")
            {
                if (nome == "welsanix")
                {
                    // Each group has its own gaps in the numbering; for example, with the second
                    // group, code 2 matches no case, so retorno stays "".
                    switch (codigo)
                    {
                        case 1:
                            retorno = "Central Compras";
                            break;
                        case 2:
                            retorno = "Rede Alfa";
                            break;
                        case 3:
                            retorno = "Rede Gama";
                            break;
                        case 4:
                            retorno = "Alfa Atacado";
                            break;
                        case 9:
                            retorno = "Varejo Beta Ilhéus 01";
                            break;
                        case 13:
                            retorno = "Varejo Beta Itabuna 02";
                            break;
                        case 14:
                            retorno = "Varejo Beta Jequié";
                            break;
                        case 18:
                            retorno = "Varejo Beta Ipiaú 02";
                            break;
                        case 19:
                            retorno = "Varejo Beta VCA 01";
                            break;
                        case 20:
                            retorno = "Varejo Beta Jaguaquara";
                            break;
                        case 21:
                            retorno = "Varejo Beta Itabuna 01";
                            break;
                        case 23:
                            retorno = "Varejo Beta Ilhéus 02";
                            break;
                    }
                }

                else if (nome == "barreiras")
                {
                    switch (codigo)
                    {
                        case 1:
                            retorno = "Varejo Beta 01";
                            break;
                        case 3:
                            retorno = "Varejo Beta 02";
                            break;
                    }
                }
                else if (nome == "av7")
                {
                    switch (codigo)
                    {
                        case 1:
                            retorno = "Varejo Beta 01";
                            break;
                        case 2:
                            retorno = "Varejo Beta 02";
                            break;
                    }
                }
                else if (nome == "cajazeiras")
                {
                    switch (codigo)
                    {
                        case 4:
                            retorno = "Varejo Beta Cajazeiras";
                            break;
                        case 5:
                            retorno = "Varejo Beta Liberdade";
                            break;
                    }
                }
                else if (nome == "sfilho")
                {
                    switch (codigo)
                    {
                        case 1:
                            retorno = "Varejo Beta S.Filho";
                            break;
                        case 3:
                            retorno = "Varejo Beta T.Nevez";
                            break;
                    }
                }
                else if (nome == "bigbaby")
                {
                    switch (codigo)
                    {
                        case 1:
                            retorno = "Delta Kids";
                            break;
                    }
                }

            }
            else
            {
                // This table ignores nome entirely, so the same code gives the same name for every
                // group; codes 11, 12 and 15 to 17 have no entry.
                switch (codigo)
                {
                    case 1:
                        retorno = "Loja Matriz";
                        break;
                    case 2:
                        retorno = "Loja Salvador";
                        break;
                    case 3:
                        retorno = "Loja FSA";
                        break;
                    case 4:
                        retorno = "Loja VCA";
                        break;
                    case 5:
                        retorno = "Loja Ilhéus";
                        break;
                    case 6:
                        retorno = "Loja Jacobina";
                        break;
                    case 7:
                        retorno = "Loja Paulo Afonso";
                        break;
                    case 8:
                        retorno = "Loja Aracajú";
                        break;
                    case 9:
                        retorno = "Loja Maceió";
                        break;
                    case 10:
                        retorno = "Loja Belo Horizonte";
                        break;
                    case 13:
                        retorno = "Loja Uberlândia";
                        break;
                    case 14:
                        retorno = "Loja SP";
                        break;
                    case 18:
                        retorno = "Loja Brusque";
                        break;
                    case 19:
                        retorno = "Loja DF";
                        break;
                }
            }

            // Empty string means the code or group had no mapping; callers cannot tell which of
            // the two was missing.
            return retorno;
        }
    }
}
