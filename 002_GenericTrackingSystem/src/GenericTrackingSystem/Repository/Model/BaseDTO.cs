/*
 * Gives derived DTOs value equality. Two instances are equal when their ordered equality
 * components match element by element, and the hash combines the same components.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Repository.Model
{
    public abstract class BaseDTO<T> : IEquatable<T> where T : BaseDTO<T>
    {
        protected abstract IEnumerable<object> GetEqualityComponents();

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
                return false;

            var other = (T)obj;
            return GetEqualityComponents().SequenceEqual(other.GetEqualityComponents());
        }

        public bool Equals(T other)
        {
            if (other is null)
                return false;

            return GetEqualityComponents().SequenceEqual(other.GetEqualityComponents());
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                foreach (var component in GetEqualityComponents())
                {
                    // Order matters and a null component counts as 0. For components (1, null) the
                    // hash is (17*23+1)*23+0 = 9016. Unchecked lets large values wrap instead of
                    // throwing.
                    hash = hash * 23 + (component != null ? component.GetHashCode() : 0);
                }
                return hash;
            }
        }
    }
}
