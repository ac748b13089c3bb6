/*
 * Contract for fetching a user's device by device id and updating one, which returns the resulting
 * device.
 */
using System;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts
{
    public interface IDeviceHandler
    {
        Device GetDevice(Guid userId, string deviceId);

        Device UpdateDevice(Device device);
    }
}
