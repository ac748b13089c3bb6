using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;

namespace Synemex.Etl.Data {
    public static class Extensions {
        /// <summary>
        /// Builds one column per public instance property, in the order reflection returns them,
        /// and one row per item; the table name is the type name.
        /// </summary>
        public static DataTable ToDataTable<T>(this List<T> items) {
            try {
                var tb = new DataTable(typeof(T).Name);
                var props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                
                foreach (var prop in props) {
                    var propType = prop.PropertyType;
                    // Nullable DateTime, Guid and bool map to their plain types, because
                    // DataColumn cannot take Nullable<T>. Other nullable types such as int? are
                    // mapped to their underlying type when the column is added.
                    if (prop.PropertyType == typeof(DateTime?)) {
                        propType = typeof(DateTime);
                    }
                    if (prop.PropertyType == typeof(Guid?)) {
                        propType = typeof(Guid);
                    }
                    if (propType == typeof(bool?)) {
                        propType = typeof(bool);
                    }
                    tb.Columns.Add(prop.Name, Nullable.GetUnderlyingType(propType) ?? propType);
                }
                foreach (var item in items) {
                    var values = new object[props.Length];
                    for (var i = 0; i < props.Length; i++) {
                        // A null property value is stored as DBNull by DataRow, so columns stay
                        // nullable even with a non-nullable type.
                        values[i] = props[i].GetValue(item, null);
                    }
                    tb.Rows.Add(values);
                }
                return tb;
            }
            catch (Exception e) {
                Console.WriteLine("Error in ToDataTable: " + e.Message);
                if (e.InnerException != null) {
                    Console.WriteLine("Inner exception: " + e.InnerException.Message);
                }
                // "throw;" keeps the original stack trace; the console lines only add context.
                throw; // Re-throw the exception so it is handled further up the call stack
            }
        }
    }

}
