/*
 * Passes entidadeCodigo objects from callers to dalCodigo and returns query results as typed
 * lists. Each public method builds its own dalCodigo, makes one call on it and returns, so the
 * class keeps no state and its methods can be called in any order. The write methods (Insert,
 * Update, Delete and their numbered forms) return nothing. Most Select methods hand the DataTable
 * to regraNegocioGlobal.ConvertDataTable, while SelectMax maps its NUMNOVO column by hand. Every
 * catch block rethrows with a bare throw, so data-layer exceptions reach the caller with their
 * original stack trace.
 */
using System;
using System.Data;
using System.Collections.Generic;
using dalmera.BLL.RegraNegocio;
using dalmera.DAL.Persistencia;
using dalmera.ENTIDADE;

namespace dalmera.BLL.Repositorio
{
    /// <summary>
    /// Has no fields; every method works only with its argument and a local data-access object.
    /// </summary>
    public class repositorioCodigo
    {
        /// <summary>
        /// Forwards the entity to dalCodigo.Insert. Insert_1 and Insert_2 below have the same shape
        /// and differ only in which dalCodigo method runs.
        /// </summary>
        public void Insert(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Insert(objCodigo);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the catch adds no handling, so
                // the caller sees whatever exception dalCodigo raised.
                throw;
            }
        }

        public void Insert_1(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Insert_1(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Insert_2(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Insert_2(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update, Update_1 and Update_2 each delegate to the dalCodigo method of the same name;
        /// the repository itself neither reads nor changes the entity.
        /// </summary>
        public void Update(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Update(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_1(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Update_1(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Update_2(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Update_2(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete and Delete_1 hand the entity to the matching dalCodigo method; this class reads
        /// none of its fields.
        /// </summary>
        public void Delete(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Delete(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete_1(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _dalCodigo.Delete_1(objCodigo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches a DataTable through dalCodigo.Select and turns it into a list with the generic
        /// ConvertDataTable helper. Unlike SelectMax, it names no columns here.
        /// </summary>
        public IList<entidadeCodigo> Select(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;
            // The empty list is replaced by ConvertDataTable's result, so the caller gets exactly
            // that helper's list.
            List<entidadeCodigo> _listEntidadeCodigo = new List<entidadeCodigo>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _DataTable = _dalCodigo.Select(objCodigo);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeCodigo = regraNegocioGlobal.ConvertDataTable<entidadeCodigo>(_DataTable);

                return _listEntidadeCodigo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Select_1, Select_2 and Select_3 repeat Select's steps, each with the dalCodigo query of
        /// the same name.
        /// </summary>
        public IList<entidadeCodigo> Select_1(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;
            List<entidadeCodigo> _listEntidadeCodigo = new List<entidadeCodigo>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _DataTable = _dalCodigo.Select_1(objCodigo);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeCodigo = regraNegocioGlobal.ConvertDataTable<entidadeCodigo>(_DataTable);

                return _listEntidadeCodigo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeCodigo> Select_2(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;
            List<entidadeCodigo> _listEntidadeCodigo = new List<entidadeCodigo>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _DataTable = _dalCodigo.Select_2(objCodigo);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeCodigo = regraNegocioGlobal.ConvertDataTable<entidadeCodigo>(_DataTable);

                return _listEntidadeCodigo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeCodigo> Select_3(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;
            List<entidadeCodigo> _listEntidadeCodigo = new List<entidadeCodigo>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _DataTable = _dalCodigo.Select_3(objCodigo);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeCodigo = regraNegocioGlobal.ConvertDataTable<entidadeCodigo>(_DataTable);

                return _listEntidadeCodigo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<entidadeCodigo> Select_4(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;
            List<entidadeCodigo> _listEntidadeCodigo = new List<entidadeCodigo>();
            regraNegocioGlobal _regraNegocioGlobal = null;
            DataTable _DataTable = null;

            try
            {
                _dalCodigo = new dalCodigo();
                _DataTable = _dalCodigo.Select(objCodigo);

                _regraNegocioGlobal = new regraNegocioGlobal();
                _listEntidadeCodigo = regraNegocioGlobal.ConvertDataTable<entidadeCodigo>(_DataTable);

                return _listEntidadeCodigo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the NUMNOVO column of each row into a new entity's NUM as text. A row whose
        /// NUMNOVO is the integer 42 yields one entity with NUM "42". A DBNull NUMNOVO leaves NUM
        /// as a new entidadeCodigo has it.
        /// </summary>
        public IList<entidadeCodigo> SelectMax(entidadeCodigo objCodigo)
        {
            dalCodigo _dalCodigo = null;
            List<entidadeCodigo> _listEntidadeCodigo = new List<entidadeCodigo>();
            DataTable _DataTable = null;

            try
            {
                _dalCodigo = new dalCodigo();
                // The parameter is sent to the query before the loop reuses the variable.
                // Reassigning it below changes only the local reference, so the caller's object is
                // neither replaced nor filled in.
                _DataTable = _dalCodigo.SelectMax(objCodigo);

                // An empty table yields an empty list, and a null table would throw
                // NullReferenceException here. Indexing a row by a column name the table lacks
                // throws ArgumentException.
                foreach (DataRow item in _DataTable.Rows)
                {
                    objCodigo = new entidadeCodigo();
                    if (!Convert.IsDBNull(item["NUMNOVO"])) objCodigo.NUM = (item["NUMNOVO"]).ToString();

                    _listEntidadeCodigo.Add(objCodigo);
                }

                return _listEntidadeCodigo;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
