/*
 * Provides extension helpers for the rest of the program: mapping culture names to a top culture
 * known to WelteNix.Globals, serializing objects to JSON with fastJSON, copying DataRows into a
 * new table, and signalling an AutoResetEvent. Failures in serialization and signalling are
 * swallowed, and some of them are logged through Tracing.Default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Web;
using fastJSON;
using Gma.QrCodeNet.Encoding;
using SharedExtensions;
using Trace;

namespace Extensions
{
    public static class ExtensionMethodsEx           
    {
        private static CultureInfo GetCulture(CultureInfo CultureInfo)
        {
            var TopCulture = CultureInfo.ToTopCulture();
            // If MetaCultureRelations has no entry for the top culture, the top culture of the
            // global default is returned instead, and that one is not checked against the map.
            return !WelteNix.Globals.MetaCultureRelations.ContainsKey(TopCulture) ? WelteNix.Globals.Culture.ToTopCulture() : TopCulture;
        }

        public static CultureInfo ToTopCulture(this string CultureName)
        {
            // A null or empty name falls back to the global culture, while an unknown name makes
            // GetCultureInfo throw, and that exception is not caught here.
            CultureInfo CultureInfo = !string.IsNullOrEmpty(CultureName) ? CultureInfo.GetCultureInfo(CultureName) : WelteNix.Globals.Culture;
            return GetCulture(CultureInfo);
        }

        public static string ToJSON(this object value, string FunctionName = "", bool enableSerializerExtensions = false, bool enableFastGuid = false, bool enableOptimizedDatasetSchema = false, bool serializeNullValues = true)
        {
            string Res;
            try
            {
                // Each call serializes with its own parameters, so calls on other threads keep theirs.
                var Parameters = new JSONParameters();
                Parameters.UseExtensions = enableSerializerExtensions;
                Parameters.UseFastGuid = enableFastGuid;
                Parameters.UseOptimizedDatasetSchema = enableOptimizedDatasetSchema;
                Parameters.SerializeNullValues = serializeNullValues;
                // With a function name the JSON is wrapped as Name('...'), a call taking the JSON
                // as a single-quoted string, its backslashes and apostrophes escaped; an empty or
                // null name returns plain JSON. A null value is serialized as an empty string.
                Res = !string.IsNullOrEmpty(FunctionName) ? FunctionName + "('" + JSON.ToJSON(value ?? string.Empty, Parameters).Replace(@"\", @"\\").Replace("'", @"\'") + "')" : JSON.ToJSON(value ?? string.Empty, Parameters);
            }
            catch (NullReferenceException) { Res = string.Empty; }
            catch (ArgumentException) { Res = string.Empty; }
            catch (Exception e)
            {
                // Null and argument failures return an empty string without logging, and any other
                // exception is logged before giving the same empty result.
                Tracing.Default.LogException("MetaServices::Extension:ToJSON", e);
                Res = string.Empty;
            }
            return Res;
        }

        public static DataTable ToDataTable(this IEnumerable<DataRow> DataRows, DataTable Table)
        {
            // Clone copies the schema but no rows, so Table stays unchanged and an empty sequence
            // yields an empty table with that schema.
            DataTable Res = Table.Clone();
            // ImportRow copies each row's values and state, so the rows may belong to any table.
            foreach (DataRow Row in DataRows) Res.ImportRow(Row);
            return Res;
        }

        public static void TrySet(this AutoResetEvent handle, string ExceptionDescription)
        {
            try
            {
                if (handle != null) handle.Set();
            }
            catch (Exception e)
            {
                // Logging happens only when a description is given, and the caller never sees the
                // exception.
                if (ExceptionDescription != string.Empty) Tracing.Default.LogException(ExceptionDescription + ":TrySet", e);
            }
        }
    }
}
