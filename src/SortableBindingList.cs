using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    [Serializable]
    class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// The sort settings are not serialized, so a deserialized list comes back with no sort
        /// property and IsSortedCore returns false.
        /// </summary>
        [NonSerialized]
        protected ListSortDirection sortDirection;

        [NonSerialized]
        protected PropertyDescriptor sortProperty;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get
            {
                // Compares neighbouring items with the same null ordering as ApplySortCore. A pair
                // that compares equal is in order, so duplicate values may stand side by side.
                for (int n = 0; n < Items.Count - 1; n++)
                {
                    T lhs = Items[n];
                    T rhs = Items[n + 1];

                    // With no sort property set, no pair is checked and the list reports as not
                    // sorted.
                    PropertyDescriptor propertyDesc = SortPropertyCore;
                    if (propertyDesc != null)
                    {
                        object lhsVal = (lhs == null) ? null : propertyDesc.GetValue(lhs);
                        object rhsVal = (rhs == null) ? null : propertyDesc.GetValue(rhs);

                        int rc;
                        // A null item or null value ranks before everything else; two nulls are
                        // equal.
                        if (lhsVal == null)
                        {
                            rc = (rhsVal == null) ? 0 : -1;
                        }
                        else if (rhsVal == null)
                        {
                            rc = 1;
                        }
                        else
                        {
                            rc = Comparer.Default.Compare(lhsVal, rhsVal);
                        }

                        if (SortDirectionCore == ListSortDirection.Descending)
                        {
                            rc = -rc;
                        }

                        if (rc > 0)
                        {
                            return false;
                        }
                    }
                }
                return SortPropertyCore != null;
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                return sortDirection;
            }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                return sortProperty;
            }
        }

        /// <summary>
        /// Sorts the backing List&lt;T&gt; in place, then raises ListChanged (Reset) so bound
        /// controls show the new order.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;

            ((List<T>)this.Items).Sort(delegate(T lhs, T rhs)
            {
                if (sortProperty != null)
                {
                    object lhsVal = (lhs == null) ? null : sortProperty.GetValue(lhs);
                    object rhsVal = (rhs == null) ? null : sortProperty.GetValue(rhs);

                    int rc;
                    if (lhsVal == null)
                    {
                        rc = (rhsVal == null) ? 0 : -1;
                    }
                    else if (rhsVal == null)
                    {
                        rc = 1;
                    }
                    else
                    {
                        rc = Comparer.Default.Compare(lhsVal, rhsVal);
                    }

                    if (sortDirection == ListSortDirection.Descending)
                    {
                        rc = -rc;
                    }

                    return rc;
                }

                return 0;
            });
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Only the sort settings are cleared; the items keep their sorted order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            sortDirection = ListSortDirection.Ascending;
            sortProperty = null;
        }
    }
}
