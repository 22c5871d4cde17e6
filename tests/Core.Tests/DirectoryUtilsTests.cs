/*
 * Checks that asking for a user's window-state folder creates it below the local application-data
 * folder, with the expected subpath and a trailing separator. The test then deletes that user's
 * folder so the next run starts without it.
 */
using System;
using System.IO;
using Market.Lib.Functions;
using Xunit;

namespace PelneVex.Tests.Core
{
    public class DirectoryUtilsTests
    {
        [Fact]
        public void GetAppDataMarketWindowState_CreatesTheUserFolderUnderLocalAppData()
        {
            string pasta = DirectoryUtils.GetAppDataMarketWindowState("coretest");

            Assert.True(Directory.Exists(pasta));
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), pasta);
            Assert.EndsWith(Path.Combine("Market", "USUARIOS", "coretest", "ESTADO_FRM") + Path.DirectorySeparatorChar, pasta);

            Directory.Delete(Path.Combine(DirectoryUtils.GetAppDataMarket(), "USUARIOS", "coretest"), true);
        }
    }
}
