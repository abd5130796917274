/*
 * Throws ArgumentException carrying the given parameter name when a string is null, empty or
 * whitespace only.
 */
using System;

namespace KitchenRivals.Core
{
    public static class DomainGuard
    {
        public static void Required(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException($"{name} is required.", name);
            }
        }
    }
}
