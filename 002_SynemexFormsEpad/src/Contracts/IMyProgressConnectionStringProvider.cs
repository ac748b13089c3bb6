/*
 * Supplies a connection string through an awaited call.
 */
namespace Synemex.Forms.Epad.Contracts;

public interface IMyProgressConnectionStringProvider
{
  Task<string> GetConnectionStringAsync();
}
