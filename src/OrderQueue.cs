/*
 * Holds active orders in arrival order behind a read-only view that reflects later changes. Remove
 * drops the first entry equal to the given order, by reference here, and returns false if none
 * matches.
 */
using System.Collections.Generic;

namespace KitchenRivals.Simulation
{
    public sealed class OrderQueue
    {
        private readonly List<CustomerOrder> orders = new List<CustomerOrder>();
        public IReadOnlyList<CustomerOrder> ActiveOrders => orders;

        public void Add(CustomerOrder order)
        {
            orders.Add(order);
        }

        public bool Remove(CustomerOrder order)
        {
            return orders.Remove(order);
        }
    }
}
