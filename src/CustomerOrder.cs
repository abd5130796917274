/*
 * Plain serializable order record; no field is checked when set.
 */
using System;

namespace KitchenRivals.Simulation
{
    [Serializable]
    public sealed class CustomerOrder
    {
        public string recipeName;
        public string customerName;
        public int price;
    }
}
