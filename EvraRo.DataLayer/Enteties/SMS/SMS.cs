/*
 * The SMS bot's message texts (looked up by code) and the logs of sent and received messages.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EvraRo.DataLayer.Enteties.SMS
{
    /// <summary>
    /// جدول پیام های سیستمی
    /// </summary>
    public class SystemMessages
    {
        [Key]
        [Display(Name = "شناسه")]
        public int Id { get; set; }

        /// <summary>
        /// The number a message text is looked up by; it is a plain int column with no key or index
        /// attribute on it here.
        /// </summary>
        [Display(Name = "کد پیام")]
        public int MsgCode { get; set; }

        /// <summary>
        /// Title and Message are both required, so validation rejects a row with either left empty,
        /// and the {0} in the error text becomes the Display name.
        /// </summary>
        [Display(Name = "عنوان")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Title { get; set; }

        [Display(Name = "متن پیام")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Message { get; set; }

        public int UserId { get; set; }
    }

    /// <summary>
    /// پیامک های ارسالی
    /// </summary>
    public class SendSmsTBl
    {
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// Column names come out lower-case, such as to and sender, because the context uses the
        /// lower-case naming convention.
        /// </summary>
        public string to { get; set; }
        public string sender { get; set; }
        public string message { get; set; }
        public int msgmode { get; set; }
        /// <summary>
        /// A long kept beside CreateTime; they are separate columns and nothing in this class
        /// converts one into the other.
        /// </summary>
        public long unixdate { get; set; }
        public int status { get; set; }
        public string statusmessage { get; set; }
        public string result { get; set; }
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// پیامک های دریافتی
    /// </summary>
    public class ReciveSmsTBl
    {
        [Key]
        public int Id { get; set; }
        public long messageid { get; set; }
        public string sender { get; set; }
        public string receptor { get; set; }
        public string message { get; set; }
        public long date { get; set; }
        public string lineNumber { get; set; }
        /// <summary>
        /// Stored as a short rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public short isread { get; set; }
        public int status { get; set; }
        public string statusmessage { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
