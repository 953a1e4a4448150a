/*
 * SMS actions target a long mobile number, except one welcome variant, which takes a
 * customerCreateVM.
 */
using EvraRo.Core.DTOs.Customer;

namespace EvraRo.Core.Senders
{
    public interface ISmsActions
    {
        void CheckSMS(long mobile, string message);
        void wellcomeToClub(long mobile);
        void wellcomeToClubFromRegisterForm(customerCreateVM customer);
    }
}
