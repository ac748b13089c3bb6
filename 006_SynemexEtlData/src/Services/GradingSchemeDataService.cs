/*
 * Creates grading schemes and updates their name and description in SQL Server through two stored
 * procedures, using Dapper. Creation sends the scheme's alphabetic and numeric ranges and its
 * values, the values as a table-valued parameter. Any creation call that completes without an
 * exception is treated as success. An update sends only the identifier, name and description, and
 * takes its outcome from the procedure's output parameter. Both methods catch every exception, log
 * it and return a failed OperationResult.
 */
using static Synemex.Etl.Data.Extensions;
using Synemex.Events.Core;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using System;
using System.Threading.Tasks;
using Dapper;
using System.Data;
using Microsoft.Data.SqlClient;

namespace Synemex.Etl.Data.Services
{
    public class GradingSchemeDataService : BaseDataService, ICreateData<GradingScheme>, IUpdateData<GradingScheme>
    {
        private const string GradingSchemeEntityType = "GradingScheme";

        public GradingSchemeDataService(EtlConfiguration config, ILogger<GradingSchemeDataService> logger) : base(config, logger)
        {
        }

        public async Task<OperationResult> CreateAsync(GradingScheme gradingScheme)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    // Dapper binds each property of the anonymous object as a procedure parameter
                    // of the same name. No command timeout is given, so the command's default
                    // applies, unlike the 3000-second limit used by the update below.
                    await connection.ExecuteAsync("CreateGradingScheme",
                        new
                        {
                            Id = gradingScheme.Id,
                            Name = gradingScheme.Name,
                            Description = gradingScheme.Description,
                            AlphabeticRangeLower = gradingScheme.AlphabeticRangeLower,
                            AlphabeticRangeUpper = gradingScheme.AlphabeticRangeUpper,
                            NumericRangeLower = gradingScheme.NumericRangeLower,
                            NumericRangeUpper = gradingScheme.NumericRangeUpper,
                            UserId = gradingScheme.CreatedBy,
                            GradingSchemeValues = gradingScheme.ToGradingSchemeValuesDataTable().AsTableValuedParameter("TVP_GradingSchemeValue")
                        },
                        commandType: CommandType.StoredProcedure);

                    // No output parameter is read here, so success means only that the procedure
                    // did not throw.
                    return new OperationResult(true, gradingScheme.Id, GradingSchemeEntityType, Logger);
                }

            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem creating a grading scheme with ID {gradingScheme.Id}");
                return new OperationResult(false, ex.Message, gradingScheme.Id, GradingSchemeEntityType, Logger);
            }
        }

        public async Task<OperationResult> UpdateAsync(GradingScheme gradingScheme)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    // Only these three fields are sent, so range or grading value changes on the
                    // scheme are not passed to the update procedure. Unlike framework creation,
                    // null name or description values are passed without a default.
                    var parameters = new DynamicParameters();
                    parameters.Add("@Id", gradingScheme.Id);
                    parameters.Add("@Name", gradingScheme.Name);
                    parameters.Add("@Description", gradingScheme.Description);
                    // The procedure reports its outcome through this output parameter, up to 200
                    // characters. It is readable only after the command completes.
                    parameters.Add(ResultParamName, dbType: DbType.String, direction: ParameterDirection.Output, size: 200);

                    // The scalar return value is ignored. The outcome comes from the output
                    // parameter read next.
                    await connection.ExecuteScalarAsync<int>("UpdateGradingScheme",
                                                            parameters,
                                                            commandTimeout: 3000,
                                                            commandType: CommandType.StoredProcedure);

                    var result = parameters.Get<string>(ResultParamName);

                    // Only the exact text "Success" means success. Any other text, or null, is
                    // passed on as the failure message.
                    return result == "Success"
                                ? new OperationResult(true, gradingScheme.Id, GradingSchemeEntityType, Logger)
                                : new OperationResult(false, result, gradingScheme.Id, GradingSchemeEntityType, Logger);


                }

            }
            catch (Exception ex)
            {
                Logger.LogError(ex, $"Problem updating a grading scheme with ID {gradingScheme.Id}");
                return new OperationResult(false, ex.Message, gradingScheme.Id, GradingSchemeEntityType, Logger);
            }
        }
    }
}
