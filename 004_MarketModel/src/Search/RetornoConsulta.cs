/*
 * Holds one row of a query result as a list of field-name and value pairs, each of which can be
 * tied to the selected entity. Lookups scan the list in order and take the first entry whose name
 * matches exactly, with case counted.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity;

namespace Market.Model.Search
{
    public class RetornoConsulta
    {
        public IBaseDado ObjSelecionado { get; set; }
        public string CampoRetorno { get; set; }
        public object ValorCampoRetorno { get; set; }

        public RetornoConsulta(string campoRetorno, object valorCampoRetorno, IBaseDado obj)
        {
            CampoRetorno = campoRetorno;
            ValorCampoRetorno = valorCampoRetorno;
            ObjSelecionado = obj;
        }
    }

    public class LinhaRetornoConsulta : List<RetornoConsulta>
    {
        /// <summary>
        /// Returns null both for a missing field and for a field whose value is null.
        /// GetConteudoLinha tells these cases apart by throwing on absence.
        /// </summary>
        public object GetValue(string fieldName)
        {
            object retorno = null; ;

            foreach (RetornoConsulta retornoConsulta in this)
            {
                if (retornoConsulta.CampoRetorno.Equals(fieldName))
                {
                    retorno = retornoConsulta.ValorCampoRetorno;
                    break;
                }
            }

            return retorno;
        }

        public RetornoConsulta GetReturnSearch(string fieldName)
        {
            RetornoConsulta retorno = null;

            foreach (RetornoConsulta retornoConsulta in this)
            {
                if (retornoConsulta.CampoRetorno.Equals(fieldName))
                {
                    retorno = retornoConsulta;
                    break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Unlike the instance lookups, this throws when the row is null or lacks the field, so a
        /// null return means the field exists and holds null.
        /// </summary>
        public static object GetConteudoLinha(LinhaRetornoConsulta linhaConsultaCabecalho, string fieldName)
        {
            object retorno = null;
            bool encontrado = false;

            if (linhaConsultaCabecalho != null)
            {
                foreach (RetornoConsulta rc in linhaConsultaCabecalho)
                {
                    if (rc.CampoRetorno.Equals(fieldName))
                    {
                        encontrado = true;
                        retorno = rc.ValorCampoRetorno;
                        break;
                    }
                }
            }

            if (!encontrado)
                throw new Exception("Não foi encontrado o atributo " + fieldName + " no cabeçalho da consulta.");

            return retorno;
        }

    }
}
