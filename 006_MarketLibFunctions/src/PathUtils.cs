/*
 * Normalises a backslash-separated path by combining its parts and removing ".." segments.
 */
using System;
using System.IO;
namespace Market.Lib.Functions
{
    public static class PathUtils
    {
        public static string OptimizePath(params string[] paths)
        {
            var arrayPath = Path.Combine(paths).Split('\\');

            int index;
            // Each ".." is removed together with the segment before it. "C:\a\b" plus "..\c"
            // splits into C:, a, b, .., c and ends as C:, a, c. A leading ".." throws.
            while ((index = Array.IndexOf(arrayPath, "..")) > -1)
            {
                if(index == 0)
                    throw new System.Exception("Erro na formação do diretório!\nExiste informação de retorno \"\\..\\\" a mais que o permitido pelo diretório informado!\n" + Path.Combine(paths));
                arrayPath = arrayPath.Remove<string>(index - 1, 2);
            }

            if (!arrayPath.IsEmpty())
            {
                if (arrayPath[0].IndexOf(':') > -1 && !arrayPath[0].EndsWith("\\"))
                    arrayPath[0] = arrayPath[0] + "\\";
                if (arrayPath[0].IsEmpty(true) && paths[0].StartsWith(@"\\"))
                    arrayPath[0] = @"\\";
            }

            return Path.Combine(arrayPath);
        }
    }
}
