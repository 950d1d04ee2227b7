using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace NASA.PROCNASA
{
    /// <summary>
    /// Funciones generales del marco de trabajo.
    /// </summary>
    public static class Funciones
    {
        #region Methods

        /// <summary>
        /// Las descripciones de un enumerador, una por valor y en orden de valor: su [Description] o su nombre. De los
        /// nombres de un mismo valor se toma el que tiene descripción, o el primero declarado.
        /// </summary>
        public static List<string> GetEnumDescriptions(Type enumType)
        {
            FieldInfo[] fields = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);
            return fields.GroupBy(f => Convert.ToInt64(f.GetValue(null)))
                .OrderBy(g => g.Key)
                .Select(g => g.Select(f => f.GetCustomAttribute<DescriptionAttribute>()?.Description).FirstOrDefault(d => d != null) ?? g.First().Name)
                .ToList();
        }

        #endregion
    }
}
