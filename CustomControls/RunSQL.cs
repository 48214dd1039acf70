/*
 * RunSQL: runs a whole T-SQL script (such as a database upgrade) on one database, batch by batch.
 * Batches are separated by lines holding only GO. The first failing batch stops the run with an
 * exception naming the script and the batch number.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CustomControls
{
    public class RunSQL
    {
        private readonly string _ip, _user, _pass, _db;

        public RunSQL(string ip, string user, string pass, string db)
        {
            _ip = ip; _user = user; _pass = pass; _db = db;
        }

        public void RunSQLBatch(string script, string name)
        {
            List<string> batches = SplitBatches(script);
            using (var sql = new SQLCtrl(_ip, _user, _pass, _db, false, 9999))
            {
                for (int i = 0; i < batches.Count; i++)
                {
                    try
                    {
                        sql.ExecuteNonQuery(batches[i]);
                    }
                    catch (Exception ex)
                    {
                        HelperMethods.addErrorLog("RunSQLBatch " + name + " batch " + (i + 1) + ": " + ex.Message);
                        throw new Exception(name + " batch " + (i + 1) + ": " + ex.Message, ex);
                    }
                }
            }
        }

        /// <summary>The script's batches in order: text between GO lines, blank batches left out.</summary>
        public static List<string> SplitBatches(string script)
        {
            var batches = new List<string>();
            foreach (string part in Regex.Split(script ?? "", @"^[ \t]*GO[ \t]*;?[ \t]*\r?$",
                                                RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (part.Trim().Length > 0) batches.Add(part.Trim('\r', '\n'));
            }
            return batches;
        }
    }
}
