/*
 * Looks up cars by customer id or car id, turns an int code into a string, and adds cars.
 */
using EvraRo.DataLayer.Enteties.Car;
using System.Collections.Generic;

namespace EvraRo.Core.Services.Interfaces
{
    public interface ICarService
    {
        List<Car> GetCarsByCustomerId(int id);

        Car GetCarById(int carId);
        string GetPelakChar(int charCode);
        void AddCar(Car car);
    }
}
