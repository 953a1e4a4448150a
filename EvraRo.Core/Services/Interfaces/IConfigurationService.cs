/*
 * Reads every configuration row or one by id, and updates a row, reporting an int result.
 */
using EvraRo.DataLayer.Enteties.Configuration;
using System.Collections.Generic;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IConfigurationService
    {
        List<Configuration> GetAllConfiguration();
        int UpdateConfigs(Configuration configuration);
        Configuration GetConfiguration(int ConfigId);
    }
}
