using EvraRo.DataLayer.Context;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Security.Cryptography;

namespace EvraRo.Core.Generator
{
    public class GenerateQR
    {
        MyCmsContext _context;
        public GenerateQR(MyCmsContext context)
        {
            _context = context;
        }
        public string GenerateNumber()
        {
            string finalString = "";
            for (int i = 1; i < 11; i++)
            {
                finalString += RandomNumberGenerator.GetInt32(0, 10);
            }
            return finalString;


        }
        public string GenerateNumber2()
        {
            if (_context.QRCode.Any())
            {
                string QRS = "SELECT 1+MIN(QR) as QR FROM QRCode C1 WHERE NOT EXISTS(SELECT 1 FROM QRCode C2 WHERE C2.QR = C1.QR + 1)";

                var since = _context.QRCode.FromSqlRaw(QRS).Select(o => o.QR).FirstOrDefault();
                var since2 = (_context.QRCode.Select(m => m.QR).Max()) + 1;
                if (decimal.Parse(since.ToString()) < since2)
                    return since.ToString();
                else
                    return since2.ToString();
            }
            else
            {
                return "10001";

            }
        }
    }
}
