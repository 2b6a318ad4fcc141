/*
 * Holds one booking: its start and finish, contact details, optional links to a customer, store,
 * staff member, table, sale and held cart, and its state and notes. A null id means there is no
 * link of that kind.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Model
{
    public class Appointment : EntityBase
    {
        /// <summary>
        /// The id is passed to EntityBase, and every other property starts at its default value.
        /// </summary>
        public Appointment(int id)
            : base(id)
        {
        }

		public DateTime CreatedUtc { get; set; }
		
        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Country { get; set; }
        
        public string Phone { get; set; }

        public string PhoneMobile { get; set; }

        public int? CustomerId { get; set; }

        public int? StoreId { get; set; }

        public int? StaffId { get; set; }

        public int? TableId { get; set; }
        
        public long? SaleId { get; set; }


        public string Filter { get; set; }

        public string Notes { get; set; }

        public bool Ecommerce { get; set; }

        public AppointmentState? State { get; set; }
        
        public string Token { get; set; }


        public int? HoldCartId { get; set; }

        public DateTime? HoldDateUtc { get; set; }

        /// <summary>
        /// Uses the default DateTime formatting, so the text follows the current culture.
        /// </summary>
        public override string ToString()
        {
            return $"{Start} - {Finish}";
        }
    }
}
