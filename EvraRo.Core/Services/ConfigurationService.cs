/*
 * Reads and updates configuration rows, each linked to a customer type, through the shared
 * database context.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Configuration;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo.Core.Services
{
    public class ConfigurationService : IConfigurationService
    {
        MyCmsContext _context;
        public ConfigurationService(MyCmsContext context)
        {
            _context = context;
        }

        public List<Configuration> GetAllConfiguration()
        {
            return _context.Configuration.Include(m => m.CustomerType).ToList();
        }

        public Configuration GetConfiguration(int ConfigId)
        {
            // The method needs a row with this ConfigId whose CustomerTypeId is set. With no
            // matching row, configuration is null and the next line throws. With a null
            // CustomerTypeId, the call to .Value throws.
            Configuration configuration = _context.Configuration.Where(c => c.ConfigId == ConfigId).FirstOrDefault();

            var customerType = _context.CustomerType.Where(c => c.CustomerTypeId == configuration.CustomerTypeId.Value).FirstOrDefault();
            configuration.CustomerType = customerType;

            return configuration;
        }

        public int UpdateConfigs(Configuration configuration)
        {
            // Update marks the whole entity as modified, so every column is written. SaveChanges
            // returns the number of rows affected, which is 0 when nothing was saved.
            _context.Update(configuration);
            return _context.SaveChanges();
        }
    }
}
