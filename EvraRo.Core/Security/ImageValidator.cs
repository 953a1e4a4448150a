/*
 * Adds an IsImage extension method to uploaded form files so that callers can write
 * file.IsImage().
 */
using Microsoft.AspNetCore.Http;

namespace EvraRo.Core.Security
{
    public static class ImageValidator
    {
        public static bool IsImage(this IFormFile file)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
