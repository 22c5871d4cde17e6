/*
 * Lists the files in a directory that match a mask (all files by default), returns them through
 * the out list, and reports whether at least one was found.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Market.Lib.Functions.IO
{
    /// <summary>
    /// Contém métodos relacionados a diretórios
    /// </summary>
    [Obsolete()]
    public static class Diretorio
    {
        public static bool Arquivos(string asDiretorio, out List<string> asRetorno, string asMascara = "*.*")
        {
            asRetorno = new List<string>(Directory.GetFiles(asDiretorio, asMascara));
            return asRetorno.Count > 0;
        }
       
    }
}
