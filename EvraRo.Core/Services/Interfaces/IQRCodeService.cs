/*
 * Checks whether a QR value, held as a decimal, already exists.
 */
namespace EvraRo.Core.Services.Interfaces
{
    public interface IQRCodeService
    {
        bool isExistQRCode(decimal QR);
    }
}
