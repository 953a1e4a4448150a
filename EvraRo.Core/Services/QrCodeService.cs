/*
 * Answers whether a QR value is already stored, using an existence query on the QRCode set.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.QRCode;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Core.Services
{
    public class QRCodeService:IQRCodeService
    {
        private MyCmsContext _context;
        public QRCodeService(MyCmsContext cmsContext)
        {
            _context = cmsContext;
        }
        public bool isExistQRCode(decimal QR)
        {
            // Any translates to an EXISTS check, so no rows are loaded and the answer is false
            // when nothing matches.
            return _context.QRCode.Any(q => q.QR == QR);
        }

    }
}
