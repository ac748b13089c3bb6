/*
 * Reads and writes service and service-package rows through parameterized SQL run by
 * SYNEMEX.Data.DB and SqlDB, and maps each result row into a Service or ServicePackage object.
 * ServiceData works on tbl_Services alone. ServicePackageData works on tbl_ServicePackages, on the
 * tbl_ServicePackagesServices link table that lists a package's services, and on
 * tbl_ServicePackagesClients, which ties clients to packages with an approved flag. Package reads
 * fill each package's service list through Service.GetServicesInPackage. Package adds and updates
 * write the package row first and then pass its id to ServicePackage.AddServices, and no method
 * keeps state between calls.
 */
using System.Collections.Generic;
using System.Text;

namespace SYNEMEX.Web.ServicePackages.Data
{
    /// <summary>
    /// Data access for tbl_Services; all three readers select the same nine columns in the same
    /// order and map them identically, so a change to the column list must be made in each.
    /// </summary>
    class ServiceData
    {
        /// <summary>
        /// Returns the service with the given id; when no row matches, the instance from the
        /// parameterless constructor is returned instead of null, so a null check cannot detect a
        /// missing service.
        /// </summary>
        internal Service GetService(int id)
        {
            Service service = new Service();

            string query = @"
SELECT 
	tbl_Services.id, 
	tbl_Services.name,
    tbl_Services.url, 
	tbl_Services.description,
    tbl_Services.costA,
    tbl_Services.costB,
    tbl_Services.costC,
    tbl_Services.costD,
    tbl_Services.orgId
FROM 
	tbl_Services
WHERE
	tbl_Services.id = @Id
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int) { Value = id });
                using (System.Data.IDataReader dataReader = SYNEMEX.Data.DB.ExecuteReader(dbCommand))
                {
                    // The loop assigns rather than adds, so if several rows came back the last one
                    // read would be returned.
                    while (dataReader.Read())
                    {
                        // The ordinals 3, 5, 6 and 7 given to IsDBNull must match the positions of
                        // description, costB, costC and costD in the SELECT list; reordering the
                        // columns without changing them tests the wrong column. A NULL description
                        // stays null and NULL costB to costD become 0, while the other columns are
                        // cast directly, so a NULL in any of them throws InvalidCastException.
                        service = new Service((int)dataReader["id"],
                             (string)dataReader["name"],
                             (string)dataReader["url"],
                             dataReader.IsDBNull(3) ? null : (string)dataReader["description"],
                             (decimal)dataReader["costA"],
                             dataReader.IsDBNull(5) ? 0 : (decimal)dataReader["costB"],
                             dataReader.IsDBNull(6) ? 0 : (decimal)dataReader["costC"],
                             dataReader.IsDBNull(7) ? 0 : (decimal)dataReader["costD"],
                             (int)dataReader["orgId"]);
                    }
                }
            }

            return service;
        }

        /// <summary>
        /// Returns every service of the organisation in whatever order the database yields, as the
        /// query has no ORDER BY; an organisation without services gives an empty list, never null.
        /// </summary>
        internal List<Service> GetServicesForOrg(int orgId)
        {
            List<Service> services = new List<Service>();

            string query = @"
SELECT 
	tbl_Services.id, 
	tbl_Services.name,
    tbl_Services.url,
	tbl_Services.description,
    tbl_Services.costA,
    tbl_Services.costB,
    tbl_Services.costC,
    tbl_Services.costD,
    tbl_Services.orgId
FROM 
	tbl_Services
WHERE
	tbl_Services.orgId = @OrgId
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrgId", System.Data.SqlDbType.Int) { Value = orgId });
                using (System.Data.IDataReader dataReader = SYNEMEX.Data.DB.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        Service service = new Service((int)dataReader["id"],
                             (string)dataReader["name"],
                             (string)dataReader["url"],
                             dataReader.IsDBNull(3) ? null : (string)dataReader["description"],
                             (decimal)dataReader["costA"],
                             dataReader.IsDBNull(5) ? 0 : (decimal)dataReader["costB"],
                             dataReader.IsDBNull(6) ? 0 : (decimal)dataReader["costC"],
                             dataReader.IsDBNull(7) ? 0 : (decimal)dataReader["costD"],
                             (int)dataReader["orgId"]);

                        services.Add(service);
                    }
                }
            }

            return services;
        }

        /// <summary>
        /// Returns the services linked to a package. Because the filter is an IN subquery, a
        /// service linked twice to the same package still appears once, and a link whose serviceId
        /// has no row in tbl_Services contributes nothing.
        /// </summary>
        internal List<Service> GetServicesInPackage(int packageId)
        {
            List<Service> services = new List<Service>();

            string query = @"
SELECT 
	tbl_Services.id, 
	tbl_Services.name,
    tbl_Services.url,
	tbl_Services.description,
    tbl_Services.costA,
    tbl_Services.costB,
    tbl_Services.costC,
    tbl_Services.costD,
    tbl_Services.orgId
FROM 
	tbl_Services
WHERE
	tbl_Services.id IN (
        SELECT tbl_ServicePackagesServices.serviceId
        FROM tbl_ServicePackagesServices
        WHERE tbl_ServicePackagesServices.servicePackageId = @PackageId)
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PackageId", System.Data.SqlDbType.Int) { Value = packageId });
                using (System.Data.IDataReader dataReader = SYNEMEX.Data.DB.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        Service service = new Service((int)dataReader["id"],
                            (string)dataReader["name"],
                            (string)dataReader["url"],
                            dataReader.IsDBNull(3) ? null : (string)dataReader["description"],
                            (decimal)dataReader["costA"],
                            dataReader.IsDBNull(5) ? 0 : (decimal)dataReader["costB"],
                            dataReader.IsDBNull(6) ? 0 : (decimal)dataReader["costC"],
                            dataReader.IsDBNull(7) ? 0 : (decimal)dataReader["costD"],
                            (int)dataReader["orgId"]);

                        services.Add(service);
                    }
                }
            }

            return services;
        }

        /// <summary>
        /// Inserts a service and returns it with the int that SqlDB.ExecuteSQLInsertCommand hands
        /// back as its id; the returned object is built from the arguments rather than read back
        /// from the table.
        /// </summary>
        internal Service AddService(string name, string url, string description, decimal costA, decimal costB, decimal costC, decimal costD, int orgId)
        {
            int id;
            string query = @"
INSERT INTO tbl_Services
	(name, url, description, costA, costB, costC, costD, orgId)
VALUES
	(@Name, @Url, @Description, @CostA, @CostB, @CostC, @CostD, @OrgId)
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 256) { Value = name });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Url", System.Data.SqlDbType.NVarChar, 256) { Value = url });
                // A null description is sent as DBNull so the column stores NULL, which the
                // readers above turn back into null.
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NText) { Value = (object)description ?? System.DBNull.Value });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostA", System.Data.SqlDbType.Money) { Value = costA });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostB", System.Data.SqlDbType.Money) { Value = costB });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostC", System.Data.SqlDbType.Money) { Value = costC });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostD", System.Data.SqlDbType.Money) { Value = costD });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrgId", System.Data.SqlDbType.Int) { Value = orgId });
                id = SYNEMEX.Data.SqlDB.ExecuteSQLInsertCommand(dbCommand);
            }

            return new Service(id, name, url, description, costA, costB, costC, costD, orgId);
        }

        /// <summary>
        /// Overwrites every editable column of the service; orgId is not in the SET list, so this
        /// method cannot move a service to another organisation. An id with no row makes the UPDATE
        /// affect no rows.
        /// </summary>
        internal Service UpdateService(int id, string name, string url, string description, decimal costA, decimal costB, decimal costC, decimal costD)
        {
            string query = @"
UPDATE tbl_Services
	SET name = @Name, url = @Url, description = @Description, costA = @CostA, costB = @CostB, costC = @CostC, costD = @CostD
WHERE
    id = @Id
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int) { Value = id });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 256) { Value = name });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Url", System.Data.SqlDbType.NVarChar, 256) { Value = url });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NText) { Value = (object)description ?? System.DBNull.Value });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostA", System.Data.SqlDbType.Money) { Value = costA });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostB", System.Data.SqlDbType.Money) { Value = costB });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostC", System.Data.SqlDbType.Money) { Value = costC });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CostD", System.Data.SqlDbType.Money) { Value = costD });
                SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
            }

            // The returned object is built from the id alone, not from the values just written.
            return new Service(id);
        }

        /// <summary>
        /// Removes only the tbl_Services row; link rows in tbl_ServicePackagesServices that point
        /// at the service are not touched by this statement.
        /// </summary>
        internal void DeleteService(int serviceId)
        {
            string query = @"
DELETE 
FROM tbl_Services 
WHERE id = @ServiceId
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ServiceId", System.Data.SqlDbType.Int) { Value = serviceId });
                SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
            }
        }
    }

    /// <summary>
    /// Data access for packages, their service links and their client assignments; package readers
    /// use ordinal 2 for the description NULL check, matching its place in the five-column SELECT.
    /// </summary>
    class ServicePackageData
    {
        /// <summary>
        /// Returns the package with the given id, with its services loaded by a separate
        /// Service.GetServicesInPackage call; when no row matches, the parameterless-constructor
        /// instance comes back.
        /// </summary>
        internal ServicePackage GetServicePackage(int id)
        {
            ServicePackage package = new ServicePackage();

            string query = @"
SELECT 
	tbl_ServicePackages.id, 
	tbl_ServicePackages.name,
	tbl_ServicePackages.description,
    tbl_ServicePackages.cost,
    tbl_ServicePackages.orgId
FROM 
	tbl_ServicePackages
WHERE
	tbl_ServicePackages.id = @Id
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int) { Value = id });
                using (System.Data.IDataReader dataReader = SYNEMEX.Data.DB.ExecuteReader(dbCommand))
                {
                    // Service.GetServicesInPackage is invoked once per row while this reader is
                    // still open, and with id as the filter the last row read wins.
                    while (dataReader.Read())
                    {
                        package = new ServicePackage((int)dataReader["id"],
                             (string)dataReader["name"],
                             dataReader.IsDBNull(2) ? null : (string)dataReader["description"],
                             (decimal)dataReader["cost"],
                             (int)dataReader["orgId"], Service.GetServicesInPackage((int)dataReader["id"]));
                    }
                }
            }

            return package;
        }

        /// <summary>
        /// Returns all packages of an organisation, each with its own services lookup, so N
        /// packages mean this query plus N calls to Service.GetServicesInPackage; no packages gives
        /// an empty list.
        /// </summary>
        internal List<ServicePackage> GetServicePackagesForOrg(int orgId)
        {
            List<ServicePackage> packages = new List<ServicePackage>();

            string query = @"
SELECT 
	tbl_ServicePackages.id, 
	tbl_ServicePackages.name,
	tbl_ServicePackages.description,
    tbl_ServicePackages.cost,
    tbl_ServicePackages.orgId
FROM 
	tbl_ServicePackages
WHERE
	tbl_ServicePackages.orgId = @OrgId
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrgId", System.Data.SqlDbType.Int) { Value = orgId });
                using (System.Data.IDataReader dataReader = SYNEMEX.Data.DB.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        ServicePackage package = new ServicePackage((int)dataReader["id"],
                             (string)dataReader["name"],
                             dataReader.IsDBNull(2) ? null : (string)dataReader["description"],
                             (decimal)dataReader["cost"],
                             (int)dataReader["orgId"], Service.GetServicesInPackage((int)dataReader["id"]));

                        packages.Add(package);
                    }
                }
            }

            return packages;
        }

        /// <summary>
        /// The package row must be inserted first because the link rows need the id it produces;
        /// the returned object reuses the caller's arguments and the same services list instance.
        /// </summary>
        internal ServicePackage AddServicePackage(string name, string description, decimal cost, int orgId, List<Service> services)
        {
            int id;
            string query = @"
INSERT INTO tbl_ServicePackages
	(name, description, cost, orgId)
VALUES
	(@Name, @Description, @Cost, @OrgId)
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 256) { Value = name });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NText) { Value = (object)description ?? System.DBNull.Value });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money) { Value = cost });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrgId", System.Data.SqlDbType.Int) { Value = orgId });
                id = SYNEMEX.Data.SqlDB.ExecuteSQLInsertCommand(dbCommand);
            }

            // Runs only after the insert, so id holds the new package's key when the links are
            // written.
            ServicePackage.AddServices(id, services);

            return new ServicePackage(id, name, description, cost, orgId, services);
        }

        /// <summary>
        /// Updates name, description and cost, leaves orgId unchanged, then hands the full services
        /// list to ServicePackage.AddServices for the same id.
        /// </summary>
        internal ServicePackage UpdateServicePackage(int id, string name, string description, decimal cost, List<Service> services)
        {
            string query = @"
UPDATE tbl_ServicePackages
	SET name = @Name, description = @Description, cost = @Cost
WHERE
    id = @Id
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int) { Value = id });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 256) { Value = name });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NText) { Value = (object)description ?? System.DBNull.Value });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money) { Value = cost });
                SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
            }

            ServicePackage.AddServices(id, services);

            // The returned object is built from the id alone, not from the values or services just
            // written.
            return new ServicePackage(id);
        }

        internal void AddServices(int packageId, List<Service> services)
        {
            string query = @"DELETE FROM tbl_ServicePackagesServices WHERE servicePackageId = @PackageId";
            // The command is created directly rather than through DB.CreateCommand and is reused
            // for both the delete and the insert batch.
            using (System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PackageId", System.Data.SqlDbType.Int) { Value = packageId });
                SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
                // An empty list stops after the delete and leaves the package with no services; a
                // null list throws NullReferenceException here, after the delete has already run.
                if (services.Count > 0)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    int index = 0;
                    foreach (Service service in services)
                    {
                        // Each service gets its own numbered parameter so the statements in one
                        // batch do not share a name; a service listed twice produces two INSERTs
                        // of the same pair.
                        stringBuilder.AppendFormat("INSERT INTO tbl_ServicePackagesServices (servicePackageId, serviceId) VALUES (@PackageId, @ServiceId{0}) ", index);
                        dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ServiceId" + index, System.Data.SqlDbType.Int) { Value = service.Id });
                        index++;
                    }
                    // Only CommandText changes, so the parameter collection keeps @PackageId from
                    // the delete and every INSERT in the batch reads it.
                    dbCommand.CommandText = stringBuilder.ToString();
                    SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
                }
            }
        }

        internal void DeleteServicePackage(int servicePackageId)
        {
            string query = @"
DELETE 
FROM tbl_ServicePackages 
WHERE id = @ServicePackageId
DELETE
FROM tbl_ServicePackagesServices
WHERE servicePackageId = @ServicePackageId
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ServicePackageId", System.Data.SqlDbType.Int) { Value = servicePackageId });
                SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// Records a client's assignment to a package with its initial approved flag. Every call
        /// inserts a new row, so two calls for one client leave two rows, and the id returned by
        /// ExecuteSQLInsertCommand is discarded.
        /// </summary>
        internal void AllocateClientsPackage(int clientId, int packageId, bool approved)
        {
            string query = @"
INSERT INTO tbl_ServicePackagesClients
	(clientId, packageId, approved)
VALUES
	(@ClientId, @PackageId, @Approved)
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClientId", System.Data.SqlDbType.Int) { Value = clientId });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PackageId", System.Data.SqlDbType.Int) { Value = packageId });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Approved", System.Data.SqlDbType.Bit) { Value = approved });
                SYNEMEX.Data.SqlDB.ExecuteSQLInsertCommand(dbCommand);
            }
        }

        /// <summary>
        /// Sets the approved flag on every tbl_ServicePackagesClients row of the client, whichever
        /// package each row points to, since the WHERE clause filters on clientId alone.
        /// </summary>
        internal void SetClientsPackageApproval(int clientId, bool approved)
        {
            string query = @"
UPDATE tbl_ServicePackagesClients
	SET approved = @Approved
WHERE
    clientId = @ClientId
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClientId", System.Data.SqlDbType.Int) { Value = clientId });
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Approved", System.Data.SqlDbType.Bit) { Value = approved });
                SYNEMEX.Data.DB.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// Returns the package assigned to a client, whatever its approved flag. A client with no
        /// assignment gets the parameterless-constructor instance; with several assignments each
        /// row read overwrites the previous one, so only the last package read is returned, with
        /// its services loaded the same way as in GetServicePackage.
        /// </summary>
        internal ServicePackage GetClientsPackage(int clientId)
        {
            ServicePackage package = new ServicePackage();

            string query = @"
SELECT 
	tbl_ServicePackages.id, 
	tbl_ServicePackages.name,
	tbl_ServicePackages.description,
    tbl_ServicePackages.cost,
    tbl_ServicePackages.orgId
FROM 
	tbl_ServicePackages
WHERE
	tbl_ServicePackages.id IN(
        SELECT packageId
        FROM tbl_ServicePackagesClients
        WHERE tbl_ServicePackagesClients.clientId = @ClientId)
";
            using (System.Data.Common.DbCommand dbCommand = SYNEMEX.Data.DB.CreateCommand(query))
            {
                dbCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClientId", System.Data.SqlDbType.Int) { Value = clientId });
                using (System.Data.IDataReader dataReader = SYNEMEX.Data.DB.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        package = new ServicePackage((int)dataReader["id"],
                             (string)dataReader["name"],
                             dataReader.IsDBNull(2) ? null : (string)dataReader["description"],
                             (decimal)dataReader["cost"],
                             (int)dataReader["orgId"], Service.GetServicesInPackage((int)dataReader["id"]));
                    }
                }
            }

            return package;
        }
    }
}
