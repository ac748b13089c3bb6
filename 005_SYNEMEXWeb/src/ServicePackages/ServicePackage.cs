/*
 * Wraps services and service packages as read-only objects and passes every load, list, add,
 * update, delete and client allocation straight to a data-layer class. Each static method creates
 * a new data object for its single call and returns that object's result unchanged, so no state is
 * shared between calls. The id constructors load a full object through the data layer and copy its
 * fields onto the new instance. The constructors round costs to two decimal places; the static add
 * and update methods pass costs on unrounded.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Web.ServicePackages
{
    public class Service
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public string Url { get; private set; }
        public string Description { get; private set; }
        public decimal CostA { get; private set; }
        public decimal CostB { get; private set; }
        public decimal CostC { get; private set; }
        public decimal CostD { get; private set; }
        public int OrgId { get; private set; }

        /// <summary>
        /// Leaves every property at its default: zero for numbers and null for strings.
        /// </summary>
        public Service() { }

        public Service(int id, string name, string url, string description, decimal costA, decimal costB, decimal costC, decimal costD, int orgId)
        {
            this.Id = id;
            this.Name = name;
            this.Url = url;
            this.Description = description;
            // Math.Round on a decimal with two digits rounds half to even, so 12.345 becomes 12.34
            // and 12.355 becomes 12.36.
            this.CostA = Math.Round(costA, 2);
            this.CostB = Math.Round(costB, 2);
            this.CostC = Math.Round(costC, 2);
            this.CostD = Math.Round(costD, 2);
            this.OrgId = orgId;
        }

        /// <summary>
        /// Builds an instance by loading one from the data layer and copying its fields onto this
        /// one. A null result from GetService makes the first property read throw
        /// NullReferenceException.
        /// </summary>
        public Service(int id)
        {
            Data.ServiceData serviceData = new Data.ServiceData();
            Service service = serviceData.GetService(id);
            this.Id = service.Id;
            this.Name = service.Name;
            this.Url = service.Url;
            this.Description = service.Description;
            // Rounding again here holds the two-decimal rule even when the loaded object bypassed
            // the rounding constructor.
            this.CostA = Math.Round(service.CostA, 2);
            this.CostB = Math.Round(service.CostB, 2);
            this.CostC = Math.Round(service.CostC, 2);
            this.CostD = Math.Round(service.CostD, 2);
            this.OrgId = service.OrgId;
        }

        public static List<Service> GetServicesForOrg(int orgId)
        {
            Data.ServiceData serviceData = new Data.ServiceData();
            return serviceData.GetServicesForOrg(orgId);
        }

        public static List<Service> GetServicesInPackage(int packageId)
        {
            Data.ServiceData serviceData = new Data.ServiceData();
            return serviceData.GetServicesInPackage(packageId);
        }

        public static Service AddService(string name, string url, string description, decimal costA, decimal costB, decimal costC, decimal costD, int orgId)
        {
            Data.ServiceData serviceData = new Data.ServiceData();
            return serviceData.AddService(name, url, description, costA, costB, costC, costD, orgId);
        }

        /// <summary>
        /// Takes no orgId, so an update cannot move a service to another organisation through this
        /// method.
        /// </summary>
        public static Service UpdateService(int id, string name, string url, string description, decimal costA, decimal costB, decimal costC, decimal costD)
        {
            Data.ServiceData serviceData = new Data.ServiceData();
            return serviceData.UpdateService(id, name, url, description, costA, costB, costC, costD);
        }

        public static void DeleteService(int serviceId)
        {
            Data.ServiceData serviceData = new Data.ServiceData();
            serviceData.DeleteService(serviceId);
        }
    }

    public class ServicePackage
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public decimal Cost { get; private set; }
        public int OrgId { get; private set; }
        /// <summary>
        /// Set only by the constructors; the default constructor leaves it null, so check for null
        /// before iterating.
        /// </summary>
        public List<Service> Services { get; private set; }

        public ServicePackage() { }

        public ServicePackage(int id, string name, string description, decimal cost, int orgId, List<Service> services)
        {
            this.Id = id;
            this.Name = name;
            this.Description = description;
            this.Cost = Math.Round(cost, 2);
            this.OrgId = orgId;
            // Stores the caller's list reference without copying it, so later changes to that list
            // show through this property.
            this.Services = services;
        }

        public ServicePackage(int id)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            // A null package from the data layer throws on the next line, before any field is
            // copied.
            ServicePackage package = packageData.GetServicePackage(id);
            this.Id = package.Id;
            this.Name = package.Name;
            this.Description = package.Description;
            // Cost is rounded to two places, but the Services list is shared with the loaded
            // package rather than copied.
            this.Cost = Math.Round(package.Cost, 2);
            this.OrgId = package.OrgId;
            this.Services = package.Services;
        }

        public static List<ServicePackage> GetServicePackagesForOrg(int organisationId)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            return packageData.GetServicePackagesForOrg(organisationId);
        }

        public static ServicePackage AddServicePackage(string name, string description, decimal cost, int orgId, List<Service> services)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            return packageData.AddServicePackage(name, description, cost, orgId, services);
        }

        public static ServicePackage UpdateServicePackage(int id, string name, string description, decimal cost, List<Service> services)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            return packageData.UpdateServicePackage(id, name, description, cost, services);
        }

        public static void AddServices(int packageId, List<Service> services)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            packageData.AddServices(packageId, services);
        }

        public static void DeleteServicePackage(int servicePackageId)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            packageData.DeleteServicePackage(servicePackageId);
        }

        /// <summary>
        /// The approved flag is stored with the allocation, so a package can be assigned before it
        /// is approved.
        /// </summary>
        public static void AllocateClientsPackage(int clientId, int packageId, bool approved)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            packageData.AllocateClientsPackage(clientId, packageId, approved);
        }

        /// <summary>
        /// Keyed by client id alone, so this changes the approval of whichever package the client
        /// currently holds.
        /// </summary>
        public static void SetClientsPackageApproval(int clientId, bool approved)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            packageData.SetClientsPackageApproval(clientId, approved);
        }

        public static ServicePackage GetClientsPackage(int clientId)
        {
            Data.ServicePackageData packageData = new Data.ServicePackageData();
            return packageData.GetClientsPackage(clientId);
        }
    }
}
