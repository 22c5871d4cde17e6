using System.IO;
using System;
using System.IO.Compression;

namespace Market.Lib.Functions.IO
{
    /// <summary>
    /// Contém todos os métodos relacionados a arquivos.
    /// </summary>
    [Obsolete()]
    public static class Arquivo
    {
        
        public static string Nome(string asPath)
        {
            return Path.GetFileName(asPath);
        }

        public static string Diretorio(string asPath)
        {
            return Path.GetDirectoryName(asPath);
        }

        public static string NomeSemExtensao(string asPath)
        {
            return Path.GetFileNameWithoutExtension(asPath);
        }

        public static bool Existe(string asPath)
        {
            return File.Exists(asPath);
        }

        public static bool Exluir(string asPath)
        {
            // File.Delete does not throw for a missing file, so this returns true in that case
            // too.
            File.Delete(asPath);
            return !Existe(asPath);
        }

        /// <summary>
        /// Renomeia o arquivo especificado.
        /// </summary>
        /// <param name="asPathOriginal">Path original.</param>
        /// <param name="asNovoNome">Novo nome do arquivo.</param>
        public static bool Renomear(string asPathOriginal, string asNovoNome)
        {
           
            // asNovoNome is a name only; the file stays in the same folder. An existing target
            // makes Move throw.
            File.Move(asPathOriginal, DirBarra(Diretorio(asPathOriginal)) + asNovoNome);
            return Existe(DirBarra(Diretorio(asPathOriginal)) + asNovoNome);            
        }

        /// <summary>
        /// Adiciona uma "\" caso não haja ao final da string passada
        /// </summary>
        public static string DirBarra(string dir)
        {
            // A null dir gives "\\".
            return dir + (dir == null || !dir.EndsWith("\\") ? "\\" : "");
        }

        /// <summary>
        /// Adiciona uma "/" caso não haja ao final da string passada
        /// </summary>
        public static string DirBarraFTP(string dir)
        {
            return dir + (dir == null || !dir.EndsWith("/") ? "/" : "");
        }
        
    }
}
