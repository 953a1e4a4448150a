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
        MyCmsContext _context;

        public SystemMessagesService (MyCmsContext  context)
        {
            _context = context;
        }

        public SystemMessages GetSystemMessageByCode (int code)
        {
            // Returns null when no row has the code, and SingleOrDefault throws if more than one
            // does, so each code must be unique.
            return _context.SystemMessages.SingleOrDefault(s => s.MsgCode == code);
        }
    }
}
