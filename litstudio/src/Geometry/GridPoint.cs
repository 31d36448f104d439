namespace Geometry
{
    /// <summary>
    /// A mutable value type: assignment and parameter passing copy it. Calling Translate or Scale
    /// on a copy, a readonly field or a property result changes only that copy.
    /// </summary>
    internal struct GridPoint
    {
        int x;
        int y;

        public GridPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Gets the x coordinate.
        /// </summary>
        public int GetXCoord()
        {
            return x;
        }

        /// <summary>
        /// Sets the x coordinate.
        /// </summary>
        public void SetXCoord(int x)
        {
            this.x = x;
        }

        /// <summary>
        /// Gets the y coordinate.
        /// </summary>
        public int GetYCoord()
        {
            return y;
        }

        /// <summary>
        /// Sets the y coordinate.
        /// </summary>
        public void SetYCoord(int y)
        {
            this.y = y;
        }

        /// <summary>
        /// Adds the specified delta.
        /// </summary>
        /// <param name="xDelta">The delta x.</param>
        /// <param name="yDelta">The delta y.</param>
        /// <returns>This instance after the change</returns>
        public GridPoint Translate (int xDelta, int yDelta)
        {
            // Additions overflow silently unless checked arithmetic is enabled: int.MaxValue + 1
            // wraps to int.MinValue.
            SetXCoord (GetXCoord () + xDelta);
            SetYCoord (GetYCoord () + yDelta);
            // The caller gets a copy of the changed value. Later changes to either one do not
            // affect the other.
            return this;
        }

        /// <summary>
        /// equals
        /// </summary>
        public static bool operator == (GridPoint left, GridPoint right)
        {
            // Boxing right routes the comparison through Equals(object), so both operators share
            // one definition of equality.
            return left.Equals (right);
        }

        /// <summary>
        /// not equals
        /// </summary>
        public static bool operator != (GridPoint left, GridPoint right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// times
        /// </summary>
        /// <param name="multi"></param>
        /// <returns></returns>
        public GridPoint Scale (double multi)
        {
            // The cast truncates toward zero: 5 * 0.5 = 2.5 gives 2, and -5 * 0.5 gives -2.
            SetXCoord ((int)(GetXCoord () * multi));
            SetYCoord ((int)(GetYCoord () * multi));
            return this;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals (object obj)
        {
            // Null and any other type compare unequal.
            if (!(obj is GridPoint))
            {
                return false;
            }
            GridPoint point = (GridPoint)obj;
            if (GetXCoord() != point.GetXCoord())
            {
                return false;
            }
            return GetYCoord() == point.GetYCoord();
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode ()
        {
            return base.GetHashCode ();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString ()
        {
            return string.Format("", GetXCoord(), GetYCoord());
        }

        /// <summary>
        /// Determines the distance between this point and another on the x coordinate
        /// </summary>
        /// <param name="point">The point with which to compare.</param>
        public int DistanceX (GridPoint point)
        {
            // The subtraction can wrap. If the difference is int.MinValue, Math.Abs throws
            // OverflowException.
            return System.Math.Abs (GetXCoord () - point.GetXCoord ());
        }

        /// <summary>
        /// Determines the distance between this point and another on the y coordinate
        /// </summary>
        /// <param name="point">The point with which to compare.</param>
        public int DistanceY (GridPoint point)
        {
            return System.Math.Abs (GetYCoord () - point.GetYCoord ());
        }
    }
}
