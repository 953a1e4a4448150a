/*
 * Stores customer cars through the shared database context, reads them back with their car type,
 * and turns plate letter codes into Persian letters. AddCar saves at once. The two readers pull in
 * CarType through Include. GetPelakChar is plain lookup logic that never touches the context.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Car;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo.Core.Services
{
    public class CarService : ICarService
    {
        /// <summary>
        /// The context is supplied by the caller through the constructor, and every method here
        /// works through it.
        /// </summary>
        private readonly MyCmsContext _context;

        public CarService(MyCmsContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Calls SaveChanges straight after Add, so the car is written to the database before the
        /// method returns.
        /// </summary>
        public void AddCar(Car car)
        {
            _context.Add(car);
            _context.SaveChanges();
        }

        /// <summary>
        /// Returns null when no car has this id. Cars with IsDelete set are returned too, because
        /// only CarId is tested here.
        /// </summary>
        public Car GetCarById(int carId)
        {
            return _context.Car.Where(c => c.CarId == carId).Include(m => m.CarType).FirstOrDefault();
        }

        public List<Car> GetCarsByCustomerId(int id)
        {
            // The filter goes through the Customer navigation rather than a key column on Car, so
            // Entity Framework turns it into a join. Cars with IsDelete set are left out, and the
            // result is an empty list when the customer has none.
            return _context.Car.Include(c => c.CarType).Where(p => p.Customer.CustomerId == id).Where(c => c.IsDelete == false).ToList();
        }

        /// <summary>
        /// Codes 1 to 32 give the letters of the Persian alphabet in order: 1 gives the first
        /// letter, 2 the next, and 32 the last. Zero, negative numbers and anything above 32 give
        /// an empty string. Callers therefore receive either a single letter (1 gives a
        /// two-character word) or an empty string, and never null.
        /// </summary>
        public string GetPelakChar(int charCode)
        {
            try
            {

            
            switch (charCode)
            {
                case 1:
                    {
                        return "الف";
                    }
                case 2:
                    {
                        return "ب";
                    }
                case 3:
                    {
                        return "پ";
                    }
                case 4:
                    {
                        return "ت";
                    }
                case 5:
                    {
                        return "ث";
                    }
                case 6:
                    {
                        return "ج";
                    }
                case 7:
                    {
                        return "چ";
                    }
                case 8:
                    {
                        return "ح";
                    }
                case 9:
                    {
                        return "خ";
                    }
                case 10:
                    {
                        return "د";
                    }
                case 11:
                    {
                        return "ذ";
                    }
                case 12:
                    {
                        return "ر";
                    }
                case 13:
                    {
                        return "ز";
                    }
                case 14:
                    {
                        return "ژ";
                    }
                case 15:
                    {
                        return "س";
                    }
                case 16:
                    {
                        return "ش";
                    }
                case 17:
                    {
                        return "ص";
                    }
                case 18:
                    {
                        return "ض";
                    }
                case 19:
                    {
                        return "ط";
                    }
                case 20:
                    {
                        return "ظ";
                    }
                case 21:
                    {
                        return "ع";
                    }
                case 22:
                    {
                        return "غ";
                    }
                case 23:
                    {
                        return "ف";
                    }
                case 24:
                    {
                        return "ق";
                    }
                case 25:
                    {
                        return "ک";
                    }
                case 26:
                    {
                        return "گ";
                    }
                case 27:
                    {
                        return "ل";
                    }
                case 28:
                    {
                        return "م";
                    }
                case 29:
                    {
                        return "ن";
                    }
                case 30:
                    {
                        return "و";
                    }
                case 31:
                    {
                        return "ه";
                    }
                case 32:
                    {
                        return "ی";
                    }
                // Unknown codes return an empty string instead of throwing, so a plate with a bad
                // code can still be shown.
                default:
                    {
                        return "";
                    }
            }
            }
            catch
            {
                // Any exception also ends in an empty string, the same result as an unknown code.
                return "";
            }

           
        }


    }
}
