/*
 * Builds the coretest schema for one test collection. The constructor opens a single connection,
 * drops any leftover schema, creates the four tables and seeds two groups; Dispose drops the
 * schema and disconnects. Every class in the CoreDb collection shares this connection, so rows
 * written by one test stay visible to later ones.
 */
using System;
using Market.Lib.Persistence.Database.SGDB.Postgre;
using Xunit;

namespace PelneVex.Tests.Core
{
    /// <summary>
    /// Creates the coretest schema used only by these tests, on the throw-away database of TestDb.
    /// </summary>
    public class CoreDbFixture : IDisposable
    {
        public PostgreConnection Connection { get; }

        public CoreDbFixture()
        {
            Connection = TestDb.Open();
            // Dropping before creating lets a run that stopped before Dispose still start from an
            // empty schema.
            Connection.ExecuteNonQuery(@"
drop schema if exists coretest cascade;
create schema coretest;
create table coretest.grupo (
  cd_grupo integer primary key,
  nm_grupo varchar(50) not null);
create table coretest.produto (
  cd_produto serial primary key,
  nm_produto varchar(50) not null,
  vl_preco numeric(12,2),
  qt_peso double precision,
  is_ativo char(1) not null,
  cd_grupo integer references coretest.grupo,
  ds_origem varchar(20),
  nr_estoque bigint,
  nr_lote bigint,
  hr_corte time);
create table coretest.produto_barra (
  cd_barra varchar(20) primary key,
  cd_produto integer not null references coretest.produto on delete cascade,
  qt_embalagem integer);
create table coretest.produto_log (
  cd_log serial primary key,
  cd_produto integer not null,
  ds_evento varchar(20) not null);
insert into coretest.grupo values (7, 'Bebidas'), (8, 'Limpeza');");
        }

        public void Dispose()
        {
            Connection.ExecuteNonQuery("drop schema if exists coretest cascade");
            Connection.Disconnect();
        }
    }

    /// <summary>
    /// xUnit builds the fixture once for every class marked with this collection name and runs
    /// those classes one after another.
    /// </summary>
    [CollectionDefinition("CoreDb")]
    public class CoreDbCollection : ICollectionFixture<CoreDbFixture> { }
}
