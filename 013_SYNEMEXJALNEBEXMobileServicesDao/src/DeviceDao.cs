/*
 * Reads and inserts or updates Device rows. Each call opens its own MobileServicesContext and
 * disposes it before returning, so returned devices are no longer tracked. A device is identified
 * by user id and device id together.
 */
using SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;
using System;
using System.Data.Entity;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao
{
    public class DeviceDao : IDeviceHandler
    {
        public Device GetDevice(Guid userId, string deviceId)
        {
            using (var Context = new MobileServicesContext())
            {
                // Find takes key values in key order, so user id must come before device id. It
                // returns null when no device exists.
                return Context.Devices.Find(userId, deviceId);
            }

        }

        public Device UpdateDevice(Device device)
        {
            using (var Context = new MobileServicesContext())
            {
                var currentDevice = Context.Devices.Find(device.UserId, device.DeviceId);
                // A missing device is inserted as passed, with every field it carries.
                if (currentDevice == null)
                {
                    Context.Devices.Add(device);
                    Context.SaveChanges();
                    return device;
                }
                else
                {
                    // On update only these six descriptive fields are copied. Other values on the
                    // incoming device are ignored.
                    currentDevice.DeviceOS = device.DeviceOS;
                    currentDevice.DeviceOSVersion = device.DeviceOSVersion;
                    currentDevice.AppVersion = device.AppVersion;
                    currentDevice.DeviceType = device.DeviceType;
                    currentDevice.DeviceMake = device.DeviceMake;
                    currentDevice.DeviceModel = device.DeviceModel;
                    Context.SaveChanges();
                    return currentDevice;
                }
            }
        }
    }
}
