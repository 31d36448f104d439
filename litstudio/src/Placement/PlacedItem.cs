using System;

namespace Placement
{
    /// <summary>
    /// Each instance holds a grid location, a pivot, a key, an optional parent and several
    /// counters, plus active and visible flags that can be described as text.
    /// </summary>
    internal class PlacedItem
    {
        // The four unit steps as (row, column): up, down, left, right.
        public static readonly Geometry.GridPoint Origin = new Geometry.GridPoint(-1, 0);
        public static readonly Geometry.GridPoint Empty = new Geometry.GridPoint(1, 0);
        public static readonly Geometry.GridPoint Extent = new Geometry.GridPoint(0, -1);
        public static readonly Geometry.GridPoint Offset = new Geometry.GridPoint(0, 1);
        public static readonly Geometry.GridPoint[] Anchors = { Origin, Empty, Extent, Offset };

        private Geometry.GridPoint location;
        private Geometry.GridPoint pivot;
        private Guid key;
        private PlacedItem parent;
        private int rank;
        private int slot;
        private int weight;
        private int count;
        private bool isActive;
        private bool isVisible;

        /// <summary>
        /// A new item starts inactive and visible, whatever the coordinates. The other fields keep
        /// their type defaults until set.
        /// </summary>
        public PlacedItem(int x, int y)
        {
            // The shared helpers are set up before any property is assigned. This runs on every
            // construction, not just the first.
            Initialize();
            this.Location = new Geometry.GridPoint(x, y);
            this.IsActive = false;
            this.IsVisible = true;
        }

        public override string ToString()
        {
            // The format string comes from the resource table. It receives four arguments in fixed
            // order: the two location values, then IsActive, then IsVisible. Changing that order
            // must match the placeholders in the stored text.
            return string.Format(StringResources.StringTable.iJJv37ax8o(9530), new object[] { this.Location.GetXCoord(), this.Location.GetYCoord(), this.IsActive, this.IsVisible });
        }

        public Geometry.GridPoint Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        public Geometry.GridPoint Pivot
        {
            get
            {
                return this.pivot;
            }
            set
            {
                this.pivot = value;
            }
        }

        public Guid Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        /// <summary>
        /// A null parent means the item has none. The setter accepts any item without checks.
        /// </summary>
        public PlacedItem Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }

        public int Rank
        {
            get
            {
                return this.rank;
            }
            set
            {
                this.rank = value;
            }
        }

        public int Slot
        {
            get
            {
                return this.slot;
            }
            set
            {
                this.slot = value;
            }
        }

        public int Weight
        {
            get
            {
                return this.weight;
            }
            set
            {
                this.weight = value;
            }
        }

        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }
            set
            {
                this.isVisible = value;
            }
        }

        /// <summary>
        /// This is shared by every instance and called from the constructor, so it must tolerate
        /// repeated calls.
        /// </summary>
        internal static void Initialize()
        {
            Support.StaticHelpers.Initialize();
        }
    }
}
