/*
 * Holds the connection strings, Cosmos database and container names, environment labels and
 * per-customer Epad settings that the data loader reads. Instances come from one of two
 * constructors. The parameterless constructor keeps the property initializer defaults. The full
 * constructor writes every property from its arguments. EpadCustomerConfig nests a list of
 * EpadCustomer entries, and each entry has its own flags, connection string and container name.
 */
namespace Synemex.Etl.Data
{
    public class DataloaderConfig
    {
        /// <summary>
        /// Keeps every initializer default: ThreadCount is 1, both environment properties are
        /// "test", EpadCosmosDatabaseName is "customers", and the Cosmos database and container
        /// names are "common", "frameworks", "tenants" and "coursetraining".
        /// </summary>
        public DataloaderConfig()
        {
        }


        /// <summary>
        /// Assigns every argument to its property, overriding the initializer defaults, so a null
        /// cosmosFrameworksDatabaseName leaves that property null rather than "common". Omitting
        /// threadCount gives 10, not the property default of 1. Omitting resourceServiceUrl gives
        /// an empty string rather than null.
        /// </summary>
        public DataloaderConfig(string datawarehouse, string myUsers, string cosmosDb, string myMarking, string workflows, string apprenticeships, string cosmosFrameworksDatabaseName, string cosmosCoursesDatabaseName, string cosmosFrameworksContainerName, string cosmosTenantsContainerName, string cosmosCoursesContainerName, string environment, string myRoles, string defaultOrgId, string coursesEnvironment, string epadCosmosDatabaseName, string epadStorageConnection, string epadStorageConnectionString, bool loadMyShowcase, EpadCustomerConfig epadCustomerConfig, int threadCount = 10, string resourceServiceUrl = "")
        {
            DatawarehouseConnString = datawarehouse;
            MyUsersConnString = myUsers;
            CosmosDbConnString = cosmosDb;
            MyMarkingDbConnString = myMarking;
            WorkflowsDbConnString = workflows;
            ApprenticeshipsDbConnString = apprenticeships;
            CosmosFrameworksDatabaseName = cosmosFrameworksDatabaseName;
            CosmosCoursesDatabaseName = cosmosCoursesDatabaseName;
            CosmosFrameworksContainerName = cosmosFrameworksContainerName;
            CosmosTenantsContainerName = cosmosTenantsContainerName;
            CosmosCoursesContainerName = cosmosCoursesContainerName;
            Environment = environment;
            MyRolesConnString = myRoles;
            DefaultOrgId = defaultOrgId;
            CoursesEnvironment = coursesEnvironment;
            EpadCosmosDatabaseName = epadCosmosDatabaseName;
            EpadStorageConnection = epadStorageConnection;
            EpadStorageConnectionString = epadStorageConnectionString;
            LoadMyShowcase = loadMyShowcase;
            EpadCustomerConfig = epadCustomerConfig;
            ThreadCount = threadCount;
            ResourceServiceUrl = resourceServiceUrl;
        }

        public bool LoadMyShowcase { get; set; } 
        public string DatawarehouseConnString { get; set; }
        public string MyUsersConnString { get; set; }
        public string CosmosFrameworksDatabaseName { get; set; } = "common";
        public string CosmosCoursesDatabaseName { get; set; } = "common";
        public string CosmosFrameworksContainerName { get; set; } = "frameworks";
        public string CosmosTenantsContainerName { get; set; } = "tenants";
        public string CosmosCoursesContainerName { get; set; } = "coursetraining";
        public string ResourceServiceUrl { get; set; }
        public string Environment { get; set; } = "test";
        public string CoursesEnvironment { get; set; } = "test";
        public string MyRolesConnString { get; set; }
        public string CosmosDbConnString { get; set; }
        public string DefaultOrgId { get; set; } = "BEE52FE6-5CE6-E311-8CFE-78E3B597545B";
        public string MyMarkingDbConnString { get; set; }
        public string WorkflowsDbConnString { get; set; }
        public string ApprenticeshipsDbConnString { get; set; }
        public string EpadCosmosDatabaseName { get; set; } = "customers";
        public string EpadStorageConnection { get; set; }
        public string EpadStorageConnectionString { get; set; }
        public int ThreadCount { get; set; } = 1;
        public EpadCustomerConfig EpadCustomerConfig { get; set; }
    }

    public class EpadCustomerConfig
    {
        /// <summary>
        /// Starts as an empty list, so iterating EpadCustomers needs no null check unless something
        /// assigns null to it.
        /// </summary>
        public List<EpadCustomer> EpadCustomers { get; set; } = new();
    }

    public class EpadCustomer
    {
        public string Name { get; set; }
        /// <summary>
        /// Defaults to true, while IsDailyLoad and IsRaiseEvents default to false, so a new
        /// customer entry has only this flag set.
        /// </summary>
        public bool IsSuckEvents { get; set; } = true;
        public bool IsDailyLoad { get; set; }
        public bool IsRaiseEvents { get; set; }
        public string MyProgressDatabaseConnectionString { get; set; }
        public string CosmosDBContainerName { get; set; }
    }
}
