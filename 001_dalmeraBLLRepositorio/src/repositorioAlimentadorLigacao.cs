/*
 * Runs dalAlimentadorLigacao.Select with the given entity as criteria and maps each row into a new
 * entidadeAlimentadorLigacao carrying the IDROTA and IDALIMENTADOR pair. Exceptions from the data
 * layer are rethrown with their stack trace.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

#endregion

namespace dalmera.BLL.Repositorio
{
    public class repositorioAlimentadorLigacao
    {
        public IList<entidadeAlimentadorLigacao> Select(entidadeAlimentadorLigacao objAlimentadorLigacao)
        {
            dalAlimentadorLigacao objDALAlimentadorLigacao = null;
            var objlstAlimentadorLigacao = new List<entidadeAlimentadorLigacao>();
            DataTable dt = null;

            try
            {
                objDALAlimentadorLigacao = new dalAlimentadorLigacao();
                dt = objDALAlimentadorLigacao.Select(objAlimentadorLigacao);

                foreach (DataRow dr in dt.Rows)
                {
                    // Each row gets its own object, so list entries never share state.
                    objAlimentadorLigacao = new entidadeAlimentadorLigacao();

                    // Convert.ToInt32 rounds a fractional numeric value half to even, e.g. 2.5
                    // becomes 2, and throws OverflowException for values outside the Int32 range.
                    if (!Convert.IsDBNull(dr["IDROTA"])) objAlimentadorLigacao.IDROTA = Convert.ToInt32(dr["IDROTA"]);
                    if (!Convert.IsDBNull(dr["IDALIMENTADOR"]))
                        objAlimentadorLigacao.IDALIMENTADOR = Convert.ToInt32(dr["IDALIMENTADOR"]);
                    objlstAlimentadorLigacao.Add(objAlimentadorLigacao);
                }

                return objlstAlimentadorLigacao;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
