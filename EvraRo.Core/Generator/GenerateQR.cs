/*
 * Produces numbers for QR codes. GenerateNumber builds a random ten-digit string, and
 * GenerateNumber2 queries the QRCode table through the injected context for the lowest free
 * number.
 */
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
            // Ten passes, each appending one digit from 0 to 9 taken from a cryptographic
            // generator, so the string may start with zeros.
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
                // Finds the smallest QR whose successor is missing and returns that successor. For
                // stored 10001, 10002 and 10004 it yields 10003.
                string firstGapSql = "SELECT 1+MIN(QR) as QR FROM QRCode C1 WHERE NOT EXISTS(SELECT 1 FROM QRCode C2 WHERE C2.QR = C1.QR + 1)";

                var firstGap = _context.QRCode.FromSqlRaw(firstGapSql).Select(o => o.QR).FirstOrDefault();
                var nextAfterMax = (_context.QRCode.Select(m => m.QR).Max()) + 1;
                // The largest QR never has a successor, so the gap is at most Max+1. For
                // contiguous 10001–10003 both values are 10004.
                if (firstGap < nextAfterMax)
                    return firstGap.ToString();
                else
                    return nextAfterMax.ToString();
            }
            else
            {
                // An empty table starts numbering at 10001.
                return "10001";

            }
        }
    }
}
