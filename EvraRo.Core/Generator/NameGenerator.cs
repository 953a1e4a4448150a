/*
 * Builds unique codes from a new GUID printed as 32 hex characters with its hyphens removed.
 */
using System;

namespace EvraRo.Core.Generator
{
    public class NameGenerator
    {
        public static string GenerateUniqCode()
        {
            return Guid.NewGuid().ToString().Replace("-","");
        }

    }
}
