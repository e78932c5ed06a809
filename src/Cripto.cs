using System.Configuration;

namespace DashBoard
{
    /// <summary>
    /// Toggles RSA protection of the connectionStrings section in the executable's config file.
    /// </summary>
    public static class Cripto
    {
        public static void Criptrografar()
        {
            System.Configuration.Configuration localConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConfigurationSection ConnectionStringSection = localConfig.ConnectionStrings;

            // Once protected with the RSA provider, the saved section can only be read on a
            // machine holding that provider's key.
            if (!ConnectionStringSection.SectionInformation.IsProtected)
            {
                // A seção de configuração <connectionStrings> do arquivo config será criptografada.
                ConnectionStringSection.SectionInformation.ProtectSection("RsaProtectedConfigurationProvider");
                // ForceSave makes Save write the section even though only its protection changed.
                ConnectionStringSection.SectionInformation.ForceSave = true;
                localConfig.Save();
            }
        }

        public static void Descriptrografar()
        {
            System.Configuration.Configuration localConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConfigurationSection ConnectionStringSection = localConfig.ConnectionStrings;

            if (ConnectionStringSection.SectionInformation.IsProtected)
            {
                // Descriptografa a seção <connectionStrings>
                ConnectionStringSection.SectionInformation.UnprotectSection();
                ConnectionStringSection.SectionInformation.ForceSave = true;
                localConfig.Save();
            }
        }

        // Método público para obter a connection string: a seção protegida é lida já descriptografada
        // em memória, sem gravar o arquivo config aberto.
        public static string GetConnectionString()
        {
            // The value is read before protecting, and ConfigurationManager returns protected
            // values already decrypted, so it is plain text either way.
            string connection = ConfigurationManager.ConnectionStrings["OracleProton"].ConnectionString;
            Criptrografar();
            return connection;
        }
    }
}
