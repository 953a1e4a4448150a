/*
 * Looks up a system message by its numeric code.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.SMS;
using System.Linq;

namespace EvraRo.Core.Services
{
    public class SystemMessagesService:ISystemMessagesService
    {
        MyCmsContext context;

        public SystemMessagesService (MyCmsContext  _context)
        {
            context = _context;
        }

        public SystemMessages GetSystemMessageByCode (int code)
        {
            // Returns null when no row has the code, and SingleOrDefault throws if more than one
            // does, so each code must be unique.
            return context.SystemMessages.SingleOrDefault(s => s.MsgCode == code);
        }
    }
}
