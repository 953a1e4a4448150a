/*
 * Logs received and sent SMS records to their own tables and saves each one as soon as it is
 * added.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.SMS;

namespace EvraRo.Core.Services
{
    public class SmsServiceRepo:ISmsServiceRepo
    {
        private MyCmsContext _context;

        public SmsServiceRepo(MyCmsContext context )
        {
            _context = context;
        }

        public int SaveReciveSmsToDb(ReciveSmsTBl sMS)
        {
            _context.ReciveSmsTBl.Add(sMS);
            // Returns the count of saved entries, which is 1 for a single new message when nothing
            // else is pending.
            return _context.SaveChanges();
        }

        public int SaveSendSmsToDb(SendSmsTBl sMS)
        {
            _context.SendSmsTBl.Add(sMS);
            return _context.SaveChanges();
        }
    }
}
