/*
 * Maps DataTable rows onto new objects of a given type by matching column names to property names
 * through reflection, converting each cell to the property's type first. It also provides UTF-8
 * Base64 encode and decode helpers. ConvertDataTable calls GetItem once per row, and GetItem calls
 * GetValueByDataType once per matched column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

namespace dalmera.BLL.RegraNegocio
{
    public class regraNegocioGlobal
    {
        /// <summary>
        /// Returns one object per row, in row order; an empty table gives an empty list.
        /// </summary>
        public static List<T> ConvertDataTable<T>(DataTable dt)
        {
            List<T> data = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T item = GetItem<T>(row);
                data.Add(item);
            }
            return data;
        }

        /// <summary>
        /// T needs a public parameterless constructor for Activator.CreateInstance. Matching uses
        /// exact, case-sensitive names: columns with no property are ignored, and properties with
        /// no column keep their default value.
        /// </summary>
        private static T GetItem<T>(DataRow dr)
        {
            Type temp = typeof(T);
            T obj = Activator.CreateInstance<T>();

            foreach (DataColumn column in dr.Table.Columns)
            {
                foreach (PropertyInfo pro in temp.GetProperties())
                {
                    if (pro.Name == column.ColumnName)
                    {
                        try
                        {
                            var value = GetValueByDataType(pro.PropertyType, dr[column.ColumnName]);
                            pro.SetValue(obj, value, null);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    else
                        continue;
                }
            }
            return obj;
        }

        /// <summary>
        /// Rules are applied in this order: the null checks, then Guid, int or enum, decimal, long,
        /// bool, DateTime, double and byte array; any other type receives the value's ToString().
        /// </summary>
        private static object GetValueByDataType(Type propertyType, object o)
        {
            // DBNull becomes null only for Guid and nullable targets, while a value whose text is
            // "null" becomes null for every target type.
            if (o.ToString() == "null" || (o == DBNull.Value && (propertyType == typeof(System.Guid) || Nullable.GetUnderlyingType(propertyType) != null)))
            {
                return null;
            }

            if (propertyType == typeof(System.Guid) || propertyType == typeof(System.Guid?))
            {
                return Guid.Parse(o.ToString());
            }
            else if ((propertyType == typeof(Int32)) || (propertyType.IsEnum) || (propertyType == typeof(Nullable<int>)))
            {
                // For non-nullable numeric, bool and DateTime targets, a DBNull or empty string
                // reaches Convert as null, which yields the type's default; for example, an int
                // property gets 0 from a DBNull cell.
                return Convert.ToInt32(Convert.ToString(o) == "" ? null : o);
            }
            else if (propertyType == typeof(Decimal) || propertyType == typeof(Decimal?))
            {
                return Convert.ToDecimal(Convert.ToString(o) == "" ? null : o);
            }
            else if (propertyType == typeof(Int64) || propertyType == typeof(Int64?))
            {
                return Convert.ToInt64(Convert.ToString(o) == "" ? null : o);
            }
            else if (propertyType == typeof(Boolean) || propertyType == typeof(Boolean?))
            {
                return Convert.ToBoolean(Convert.ToString(o) == "" ? null : o);
            }
            else if (propertyType == typeof(DateTime) || propertyType == typeof(DateTime?))
            {
                return Convert.ToDateTime(Convert.ToString(o) == "" ? null : o);
            }
            else if (propertyType == typeof(double) || propertyType == typeof(Double?))
            {
                return Convert.ToDouble(Convert.ToString(o) == "" ? null : o);
            }
            else if (propertyType == typeof(byte[]))
            {

                return (byte[])o;
            }

            // A string property receives "" for a DBNull cell, because DBNull's text is empty.
            return o.ToString();
        }

        /// <summary>
        /// Encodes the text as UTF-8 bytes and then as Base64; for example, "abc" gives "YWJj".
        /// </summary>
        public static string EncodeToBase64(string texto)
        {
            try
            {
                var textoBytes = Encoding.UTF8.GetBytes(texto);
                var textoString = Convert.ToBase64String(textoBytes);
                return textoString;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reverses EncodeToBase64; input that is not valid Base64 throws FormatException, which is
        /// rethrown.
        /// </summary>
        public static string DecodeFrom64(string dados)
        {
            try
            {
                byte[] novoArrayBytes = Convert.FromBase64String(dados);
                string decodificado = Encoding.UTF8.GetString(novoArrayBytes);
                return decodificado;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
