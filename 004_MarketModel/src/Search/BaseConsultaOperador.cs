/*
 * Represents a comparison operator chosen for a filter. It wraps a TypeOperator and derives from
 * it both the SQL sign and a Portuguese label. Static factories build one instance per operator,
 * and GetOperadores lists all six. The ComboList attributes mark Sinal as the value column and
 * Descricao as the display column. Equality depends only on the operator type, so two separately
 * created instances for the same operator compare equal.
 */
using System;
using System.Collections.Generic;

using Market.Lib.Functions;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

using Market.Model.Entity;

namespace Market.Model.Search
{
    public class BaseConsultaOperador
    {
        #region propriedades
        /// <summary>
        /// The only state of the object. Sinal and Descricao are derived from it on every read, so
        /// assigning Tipo changes both.
        /// </summary>
        private TypeOperator tipo;

        /// <summary>
        /// Fornece o operador de igual (=)
        /// </summary>
        /// <returns></returns>
        public static BaseConsultaOperador OperadorIgual()
        {
            // Every factory call returns a new instance; instances for the same operator still
            // compare equal through Equals.
            return new BaseConsultaOperador(TypeOperator.toIgual);
        }

        /// <summary>
        /// Fornece o operador de diferente (&lt;&gt;)
        /// </summary>
        /// <returns></returns>
        public static BaseConsultaOperador OperadorDiferente()
        {
            return new BaseConsultaOperador(TypeOperator.toDiferente);
        }

        /// <summary>
        /// Fornece o operador de maior (&gt;)
        /// </summary>
        /// <returns></returns>
        public static BaseConsultaOperador OperadorMaior()
        {
            return new BaseConsultaOperador(TypeOperator.toMaior);
        }

        /// <summary>
        /// Fornece o operador de maior igual (&gt;=)
        /// </summary>
        /// <returns></returns>
        public static BaseConsultaOperador OperadorMaiorIgual()
        {
            return new BaseConsultaOperador(TypeOperator.toMaiorIgual);
        }

        /// <summary>
        /// Fornece o operador de menor (&lt;)
        /// </summary>
        /// <returns></returns>
        public static BaseConsultaOperador OperadorMenor()
        {
            return new BaseConsultaOperador(TypeOperator.toMenor);
        }

        /// <summary>
        /// Fornece o operador de menor igual (&lt;=)
        /// </summary>
        /// <returns></returns>
        public static BaseConsultaOperador OperadorMenorIgual()
        {
            return new BaseConsultaOperador(TypeOperator.toMenorIgual);
        }

        #endregion
        #region construtores
        /// <summary>
        /// Contrói um operador com o tipo informado
        /// </summary>
        /// <param name="tipo"></param>
        public BaseConsultaOperador(TypeOperator tipo)
        {
            // Accepts any TypeOperator value; a value without a case in the switches below reads
            // as equality.
            this.tipo = tipo;
        }
        #endregion

        public TypeOperator Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        #region overrides
        /// <summary>
        /// Marked as the value column, so a list of operators carries the SQL sign as its value.
        /// </summary>
        [ComboList(TitleColumn = "Sinal", IsValueMember = true)]
        public string Sinal
        {
            get
            {
                // Maps the operator to its SQL sign, so toMaiorIgual gives ">=" and toDiferente
                // gives "<>".
                switch (tipo)
                {
                    case TypeOperator.toIgual:
                        {
                            return "=";
                        }
                    case TypeOperator.toDiferente:
                        {
                            return "<>";
                        }
                    case TypeOperator.toMaior:
                        {
                            return ">";
                        }
                    case TypeOperator.toMaiorIgual:
                        {
                            return ">=";
                        }
                    case TypeOperator.toMenor:
                        {
                            return "<";
                        }
                    case TypeOperator.toMenorIgual:
                        {
                            return "<=";
                        }
                    // Any value not listed above falls back to the equality sign.
                    default:
                        {
                            return "=";
                        }
                }
            }
        }


        /// <summary>
        /// Marked as the display column, so a list shows this label while its value is the sign.
        /// </summary>
        [ComboList(TitleColumn = "Descrição", IsDisplayMember=true)]
        public string Descricao
        {
            get
            {
                // Produces the label for the same operator and follows the same order as Sinal; an
                // unlisted value reads as "Igual".
                switch (tipo)
                {
                    case TypeOperator.toIgual:
                        {
                            return "Igual";
                        }
                    case TypeOperator.toDiferente:
                        {
                            return "Diferente";
                        }
                    case TypeOperator.toMaior:
                        {
                            return "Maior";
                        }
                    case TypeOperator.toMaiorIgual:
                        {
                            return "Maior ou igual";
                        }
                    case TypeOperator.toMenor:
                        {
                            return "Menor";
                        }
                    case TypeOperator.toMenorIgual:
                        {
                            return "Menor ou igual";
                        }
                    default:
                        {
                            return "Igual";
                        }
                }
            }
        }
        #endregion
        #region funções

        /// <summary>
        /// Fornece todos os operadores de consulta
        /// </summary>
        /// <returns>Lista com os operadores de consulta</returns>
        public static List<BaseConsultaOperador> GetOperadores()
        {
            // Builds a new list in a fixed order on every call: equal, different, greater, greater
            // or equal, less, less or equal.
            return new List<BaseConsultaOperador>()
            {
                OperadorIgual(),
                OperadorDiferente(),
                OperadorMaior(),
                OperadorMaiorIgual(),
                OperadorMenor(),
                OperadorMenorIgual()
            };
        }

        /// <summary>
        /// Indica se os objetos são iguais
        /// </summary>
        /// <param name="obj">BaseConsultaOperador</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A database null never equals an operator.
            if (obj is DBNull) return false;
            var operador = obj as BaseConsultaOperador;
            // Any other object that is not an operator, including null, compares unequal.
            if (operador == null) return false;
            // Only the operator type is compared, so two instances built by OperadorMaior() are
            // equal.
            return operador.Tipo == this.Tipo;
        }

        /// <summary>
        /// Retorna o código hash deste objeto
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return tipo.GetHashCode();
        }
        #endregion
    }
}
