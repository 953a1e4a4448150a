/*
 * Stores the injected MyCmsContext so every FundService method works through one shared database
 * context.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;

namespace EvraRo.Core.Services
{
   public partial class FundService:IFundService
    {
        #region constructor
        private MyCmsContext _context;
        public FundService(MyCmsContext context)
        {
            _context = context;
        }
        #endregion
       
    }
}
