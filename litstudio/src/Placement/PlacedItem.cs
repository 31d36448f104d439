using System;

namespace Placement
{
    /// <summary>
    /// Each instance holds a grid location, a direction, a run id, an optional parent and several
    /// counters, plus blocked and open flags that can be described as text.
    /// </summary>
    internal class PlacedItem
    {
        // The four unit steps as (row, column): up, down, left, right.
        public static readonly Geometry.GridPoint Up = new Geometry.GridPoint(-1, 0);
        public static readonly Geometry.GridPoint Down = new Geometry.GridPoint(1, 0);
        public static readonly Geometry.GridPoint Left = new Geometry.GridPoint(0, -1);
        public static readonly Geometry.GridPoint Right = new Geometry.GridPoint(0, 1);
        public static readonly Geometry.GridPoint[] Anchors = { Up, Down, Left, Right };

        private Geometry.GridPoint location;
        private Geometry.GridPoint direction;
        private Guid runId;
        private PlacedItem parent;
        private int totalCost;
        private int stepCost;
        private int estimateX;
        private int estimateY;
        private bool isBlocked;
        private bool isOpen;

        /// <summary>
        /// A new item starts unblocked and open, whatever the coordinates. The other fields keep
        /// their type defaults until set.
        /// </summary>
        public PlacedItem(int x, int y)
        {
            // The shared helpers are set up before any property is assigned. This runs on every
            // construction, not just the first.
            Initialize();
            this.Location = new Geometry.GridPoint(x, y);
            this.IsBlocked = false;
            this.IsOpen = true;
        }

        public override string ToString()
        {
            // The format string comes from the resource table. It receives four arguments in fixed
            // order: the two location values, then IsBlocked, then IsOpen. Changing that order
            // must match the placeholders in the stored text.
            return string.Format(StringResources.StringTable.iJJv37ax8o(9530), new object[] { this.Location.GetXCoord(), this.Location.GetYCoord(), this.IsBlocked, this.IsOpen });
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

        public Geometry.GridPoint Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                this.direction = value;
            }
        }

        public Guid RunId
        {
            get
            {
                return this.runId;
            }
            set
            {
                this.runId = value;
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

        public int TotalCost
        {
            get
            {
                return this.totalCost;
            }
            set
            {
                this.totalCost = value;
            }
        }

        public int StepCost
        {
            get
            {
                return this.stepCost;
            }
            set
            {
                this.stepCost = value;
            }
        }

        public int EstimateX
        {
            get
            {
                return this.estimateX;
            }
            set
            {
                this.estimateX = value;
            }
        }

        public int EstimateY
        {
            get
            {
                return this.estimateY;
            }
            set
            {
                this.estimateY = value;
            }
        }

        public bool IsBlocked
        {
            get
            {
                return this.isBlocked;
            }
            set
            {
                this.isBlocked = value;
            }
        }

        public bool IsOpen
        {
            get
            {
                return this.isOpen;
            }
            set
            {
                this.isOpen = value;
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
