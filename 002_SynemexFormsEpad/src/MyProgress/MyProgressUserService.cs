/*
 * Stores an application settings provider and a logger from its constructor and declares no other
 * members. Because the class is internal, it is visible only inside its own assembly.
 */
using Microsoft.Extensions.Logging;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress.Models;
using Synemex.Security.B2C.Contracts;
using Synemex.UserGetService.Client;

namespace Synemex.Forms.Epad.MyProgress;

internal class MyProgressUserService 
{
    private readonly IApplicationSettingsProvider _applicationSettingsProvider;
    private readonly ILogger _logger;

    public MyProgressUserService(IApplicationSettingsProvider applicationSettingsProvider, ILogger<MyProgressUserService> logger)
    {
        _applicationSettingsProvider = applicationSettingsProvider;
        _logger = logger;
    }
}
