/*
 * Fetches one stored system message by its integer code.
 */
using EvraRo.DataLayer.Enteties.SMS;

namespace EvraRo.Core.Services.Interfaces
{
    public interface ISystemMessagesService
    {
        SystemMessages GetSystemMessageByCode(int code);
    }
}
