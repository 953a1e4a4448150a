/*
 * Saves sent and received SMS messages to the database, each returning an int.
 */
using EvraRo.DataLayer.Enteties.SMS;

namespace EvraRo.Core.Services.Interfaces
{
    public interface ISmsServiceRepo
    {
        int SaveSendSmsToDb(SendSmsTBl sMS);

        int SaveReciveSmsToDb(ReciveSmsTBl sMS);
    }
}
