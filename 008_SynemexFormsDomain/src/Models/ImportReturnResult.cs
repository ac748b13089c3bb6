/*
 * An import outcome as a list of messages, each tagged by a plain string, with three type strings
 * offered as constants.
 */
namespace Synemex.Forms.Domain.Models;

using System.Collections.Generic;

public class ImportReturnResult
{
    public List<ImportReturnMessage> Messages { get;set; }

}

public class ImportReturnMessage
{
    public const string Error = "Error";
    public const string Warning = "Warning";
    public const string Information = "Information";

    public string MessageType { get; set; }
    public string Message { get; set; }
}
