/*
 * Matches the incoming request URL against regex rules loaded from the tbl_URLHandling table and
 * returns the replaced path of the first rule that matches. The constructor loads the rules
 * through GetRules, so each new instance queries the database. GetModifiedPath then joins the path
 * and query string and scans the rules in the order they were read. Redirect and Rewrite each
 * build an instance per request and act on its result.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;
using SYNEMEX.Data;

namespace SYNEMEX.Web.UrlHandling
{
    internal class Engine
    {
        private const String RulesCacheKey = "SYNEMEXFramework.URLHandling.Rules";

        // application context
        private readonly HttpApplication _application;

        // rewrite rules
        private readonly NameValueCollection _rules;

        // constructor
        protected internal Engine(HttpApplication application)
        {
            _application = application;
            _rules = GetRules();
        }

        // get updated path
        protected internal string GetModifiedPath()
        {
            String modifiedPath = null;

            // The path excludes the query string, so it is appended after '?' to let patterns
            // match query parts; e.g. path "/news" with query id=5 gives "/news?id=5".
            String strippedContextRoot = _application.Context.Request.Path;

            // append query string to path to be matched
            if (_application.Context.Request.QueryString.Count > 0)
                strippedContextRoot += "?" + _application.Context.Request.QueryString;

            // search for match in rules
            for (int i = 0; i < _rules.Count; i++)
            {
                String filePathPattern = _rules.GetKey(i);
                String modPathPattern = _rules.Get(i);

                // matching rule found?
                if (Regex.IsMatch(strippedContextRoot, filePathPattern, RegexOptions.IgnoreCase))
                {
                    // do regex replacement
                    modifiedPath = Regex.Replace(strippedContextRoot, filePathPattern, modPathPattern, RegexOptions.IgnoreCase);

                    // The first matching rule wins. Replace substitutes every match, so a rule
                    // "^/old/(.*)$" with "/new/$1" turns "/old/a" into "/new/a".
                    break;
                }
            }

            // Null when no rule matched.
            return modifiedPath;
        }

        // get rules
        private static NameValueCollection GetRules()
        {
            NameValueCollection rules = new NameValueCollection();

            using (SqlCommand cmd = new SqlCommand("SELECT filePathPattern, modPathPattern FROM tbl_URLHandling"))
            {
                using (var reader = DB.ExecuteReader(cmd))
                {                    
                    // NameValueCollection joins the values of a repeated pattern with commas
                    // instead of keeping a second rule.
                    while (reader.Read())
                        rules.Add(reader.GetString(0), reader.GetString(1));

                    reader.Close();
                }
                DB.CloseConnection(cmd.Connection);
            }

            return rules;
        }

        // cache rules
        private void CacheRules(NameValueCollection rules)
        {
            // The entry is dropped when the table changes, through the SQL dependency, or one day
            // after insertion.
            SqlCacheDependency dependency = new SqlCacheDependency("SYNEMEXFramework", "tbl_urlHandling");

            // cache rules
            HttpContext.Current.Cache.Insert(RulesCacheKey, rules, dependency, DateTime.Now.AddDays(1.0), Cache.NoSlidingExpiration);
        }

        // get cached rules
        private NameValueCollection GetCachedRules()
        {
            return HttpContext.Current.Cache[RulesCacheKey] as NameValueCollection;
        }
    }
}
