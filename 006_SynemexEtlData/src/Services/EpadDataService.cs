/*
 * Writes e-pad records to SQL Server through the "UpsertEpad" stored procedure and turns the
 * outcome it reports into an OperationResult. UpsertAsync first rewrites the event's JSON so that
 * every object property name, at any depth, starts with an upper-case letter, then sends it along
 * with the identifying columns. UpsertOldAsync instead flattens an Epad into four table-valued
 * parameters. Both read a string output parameter and count only the exact value "Success" as
 * success, and both log any exception and return it as a failed result instead of throwing.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Events.Core.Models;
using Synemex.Etl.Core;
using Newtonsoft.Json;

using Newtonsoft.Json.Linq;

namespace Synemex.Etl.Data.Services
{
    public class EpadDataService : BaseDataService, IUpsertData<EpadEventModel>
    {
        private const string EpadEntityType = "Epad";

        public EpadDataService(EtlConfiguration config, ILogger<EpadDataService> logger)
            : base(config, logger)
        {
        }

        public async Task<OperationResult> UpsertAsync(EpadEventModel epad)
        {
            try
            {
                // The connection is not opened here, because Dapper opens and closes a closed
                // connection around the call itself.
                using var connection = new SqlConnection(ConnectionString);
                // The JSON is converted inside the try, so malformed JSON or an empty property
                // name ends as a failed result rather than an exception.
                var capitalizedJson = CapitalizePropertyNames(epad.json);
                var parameters = new DynamicParameters();
                parameters.Add("@EpadInstanceId", epad.EpadInstanceId);
                parameters.Add("@TenantId", epad.TenantId);
                parameters.Add("@OrgH", epad.OrgH);
                parameters.Add("@CreatedOn", epad.CreatedOn);
                parameters.Add("@json", capitalizedJson);

                // The procedure reports its outcome in this output parameter, up to 200 characters
                // long, and the scalar return value of the call below is discarded.
                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                // Dapper's commandTimeout is in seconds.
                await connection.ExecuteScalarAsync<int>("UpsertEpad", parameters, commandTimeout: 3000, 
                    commandType: CommandType.StoredProcedure);
                var result = parameters.Get<string>(ResultParamName);
                // The comparison is exact and case-sensitive, so null or any other text, such as
                // an error message, becomes a failure that carries that text.
                if (result != "Success")
                {
                    return new OperationResult(false, result, epad.EpadInstanceId.ToString(), EpadEntityType, Logger);
                }
                return new OperationResult(true, epad.EpadInstanceId.ToString(), EpadEntityType, Logger);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem creating a epad with ID {epad.EpadInstanceId}");
                return new OperationResult(false, ex.Message, epad.EpadInstanceId.ToString(), EpadEntityType, Logger);
            }
        }

        /// <summary>
        /// Parses the JSON, renames its properties and serializes it again with indented
        /// formatting, so the stored text is reformatted as well as renamed.
        /// </summary>
        private static string CapitalizePropertyNames(string json)
        {
            var parsedJson = JsonConvert.DeserializeObject<JObject>(json);
            var capitalizedJson = CapitalizePropertyNamesRecursively(parsedJson);
            return JsonConvert.SerializeObject(capitalizedJson, Formatting.Indented);
        }

        /// <summary>
        /// Builds a new object instead of renaming in place, and changes only the first character
        /// of each name, so {"name":"x","items":[{"id":1}]} becomes
        /// {"Name":"x","Items":[{"Id":1}]}. An empty property name throws at Name[0].
        /// </summary>
        private static JObject CapitalizePropertyNamesRecursively(JObject obj)
        {
            var capitalized = new JObject();
            foreach (var property in obj.Properties())
            {
                var capitalizedName = char.ToUpper(property.Name[0]) + property.Name.Substring(1);
                var capitalizedValue = CapitalizeValueRecursively(property.Value);
                capitalized.Add(capitalizedName, capitalizedValue);
            }
            return capitalized;
        }

        /// <summary>
        /// Primitive values are returned unchanged, while arrays are rebuilt item by item so that
        /// objects nested in arrays, including arrays inside arrays, are also renamed.
        /// </summary>
        private static JToken CapitalizeValueRecursively(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    return CapitalizePropertyNamesRecursively((JObject)token);
                case JTokenType.Array:
                    var capitalizedArray = new JArray();
                    foreach (var item in token.Children())
                    {
                        capitalizedArray.Add(CapitalizeValueRecursively(item));
                    }
                    return capitalizedArray;
                default:
                    return token;
            }
        }

        public async Task<OperationResult> UpsertOldAsync(Epad epad)
        {
            // Flattening happens before the try, so an exception thrown here reaches the caller
            // instead of becoming a failed result.
            var flattenedEpad = new FlattenedEpad(epad);
            try
            {
                using var connection = new SqlConnection(ConnectionString);
                var parameters = new DynamicParameters();
                parameters.Add("@Id", epad.Id);
                parameters.Add("@StartDate", epad.StartDate);
                parameters.Add("@EndDate", epad.EndDate);
                parameters.Add("@Name", epad.RealName);
                parameters.Add("@Status", epad.Status);
                parameters.Add("@CohortId", epad.CohortId);
                parameters.Add("@TemplateId", epad.TemplateId);
                parameters.Add("@CreatedOn", epad.CreatedOn);
                // Each TVP name must match a user-defined table type in the database, and the
                // DataTable columns map to that type by position.
                parameters.Add("@EpadParts", flattenedEpad.PartsDataTable.AsTableValuedParameter("TVP_EpadPart"));
                parameters.Add("@EpadSections", flattenedEpad.SectionsDataTable.AsTableValuedParameter("TVP_EpadSection"));
                parameters.Add("@EpadTabs", flattenedEpad.TabsDataTable.AsTableValuedParameter("TVP_EpadTab"));
                parameters.Add("@EpadItems", flattenedEpad.ItemsDataTable.AsTableValuedParameter("TVP_EpadItem"));

                parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                await connection.ExecuteScalarAsync<int>("UpsertEpad", parameters, commandTimeout: 3000, commandType: CommandType.StoredProcedure);
                var result = parameters.Get<string>(ResultParamName);
                //if success return OperationResult with Success = true, otherwise return OperationResult with Success = false and Error = result
                return result == "Success" ? new OperationResult(true, epad.Id, EpadEntityType, Logger) : new OperationResult(false, result, epad.Id, EpadEntityType, Logger);
            }
            catch (Exception e)
            {
                Logger.LogError(e, "Problem creating a epad with ID " + epad.Id);
                return new OperationResult(false, e.Message, epad.Id, EpadEntityType, Logger);
            }
        }
    }
}
