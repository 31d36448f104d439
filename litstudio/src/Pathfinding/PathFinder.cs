namespace Pathfinding
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using Geometry;
    using litcore;
    using Collections;
    using Placement;
    using static DrawingResources.DrawingPalette;

    /// <summary>
    /// Finds paths between nodes.
    /// </summary>
    internal class PathFinder
    {
        /// <summary>
        /// Grid of cells indexed [row, col]; a null entry is a free cell not yet touched by a
        /// search, and cells are created lazily as the search reaches them.
        /// </summary>
        private PlacedItem[,] grid;
        private int rows;
        private int cols;
        /// <summary>
        /// Run marker compared against each cell's run id, so costs and parents left from an earlier
        /// FindPath call are reset on first touch instead of clearing the whole grid.
        /// </summary>
        private Guid runId;

        /// <summary>
        /// Initializes a new instance of the <see cref="PathFinder"/>
        /// class.
        /// </summary>
        /// <param name="nodes">The nodes to find a path between.</param>
        public PathFinder(IEnumerable<litcore.Node> nodes)
        {
            this.BuildGrid(nodes);
        }

        /// <summary>
        /// Iterates over the nodes in the passed sequence to compute the maximum
        /// bounds needed for the grid and marks the cells the nodes cover.
        /// </summary>
        /// <param name="nodes">
        /// The nodes to compute the grid boundaries for.
        /// </param>
        private void BuildGrid(IEnumerable<litcore.Node> nodes)
        {
            // The grid size comes from the largest Bottom and Right over all nodes; these are used
            // directly as the row and column counts without dividing by ArrowSize.
            this.rows = 0;
            this.cols = 0;

            foreach (var node in nodes)
            {
                this.rows = Math.Max(this.rows, node.Bounds.Bottom);
                this.cols = Math.Max(this.cols, node.Bounds.Right);
            }

            // Cells at index rows or cols fall outside this array, although the bounds check
            // further down lets those indexes through.
            this.grid = new PlacedItem[this.rows, this.cols];

            foreach (var node in nodes)
            {
                // Bottom and Right are included, so a box covers every cell its edges touch. For
                // example, X 0 and Right 20 with ArrowSize 10 mark columns 0, 1 and 2.
                for (var y = node.Bounds.Y; y <= node.Bounds.Bottom; y += ArrowSize)
                {
                    for (var x = node.Bounds.X; x <= node.Bounds.Right; x += ArrowSize)
                    {
                        var row = y / ArrowSize;
                        var col = x / ArrowSize;

                        if (row >= 0 && col >= 0 && row <= this.rows && col <= this.cols)
                        {
                            // Cells under a box start closed and marked blocked. Blocked cells are
                            // treated as obstacles by GetNeighbors unless they are the end cell.
                            this.grid[row, col] = new PlacedItem(row, col)
                            {
                                IsOpen = false,
                                IsBlocked = true,
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a path between two points.
        /// </summary>
        /// <param name="start">The start point.</param>
        /// <param name="end">The end point.</param>
        /// <returns>A path between the points.</returns>
        public GraphicsPath FindPath(Point start, Point end)
        {
            // Set the run id to a new GUID, so we can tell which nodes
            // belong to this run
            this.runId = Guid.NewGuid();

            // Pixel coordinates are scaled by 1 / ArrowSize to give the grid cell, with Y as the
            // row and X as the column.
            var startCell = new GridPoint(start.Y, start.X).Scale(1d / ArrowSize);
            var endCell = new GridPoint(end.Y, end.X).Scale(1d / ArrowSize);

            // The lookup happens before any null check, so points outside the grid throw here.
            // Inside the grid, a null result means the point is not covered by a box.
            var startNode = this.grid[startCell.GetXCoord(), startCell.GetYCoord()];
            var endNode = this.grid[endCell.GetXCoord(), endCell.GetYCoord()];

            // Make both endpoints reachable and link them directly, so a
            // straight connection remains if the search gives up
            if (startNode != null && endNode != null)
            {
                startNode.IsOpen = true;
                endNode.IsOpen = true;
                // This parent link lets TracePath stop after a single step when the search never
                // reaches the end.
                endNode.Parent = startNode;
            }

            // The cells are backtracked from end to start, so the figure comes out reversed.
            var path = this.SearchPath(startNode, endNode);

            // A zero-length line at the start pixel anchors the figure's start once it is
            // reversed.
            path.AddLine(start, start);

            // Reversing turns the traced end-to-start arcs into start-to-end order, before the end
            // point is appended.
            path.Reverse();

            path.AddLine(end, end);

            return path;
        }

        /// <summary>
        /// Creates a path between a start node and an end node.
        /// </summary>
        /// <param name="start">The start node.</param>
        /// <param name="end">The end node.</param>
        /// <returns>
        /// The path through the grid between the start and end node.
        /// </returns>
        private GraphicsPath SearchPath(PlacedItem start, PlacedItem end)
        {
            // If we have an invalid input, just return an empty path
            if (start == null || end == null)
            {
                return new GraphicsPath();
            }

            // The time budget limits how long one connector can block drawing. When it runs out,
            // whatever parent chain exists so far is traced.
            var watch = Stopwatch.StartNew();

            var queue = new BucketQueue<PlacedItem>();
            // The start cell keeps the TotalCost and StepCost left from earlier runs, because only
            // neighbors are reset when their run id is stale.
            queue.Enqueue(start, start.TotalCost);

            // Loop until we either hit the 10ms timeout, run out of nodes or
            // find the end node
            while (watch.ElapsedMilliseconds < 10 && queue.BucketCount() > 0)
            {
                // A cell may be queued several times as its cost improves. Copies that are already
                // closed are skipped by the IsOpen check below.
                var node = queue.Dequeue();

                // If we stumbled upon the end node, it's time to build a
                // path
                if (node.Location == end.Location)
                {
                    break;
                }

                if (node.IsOpen)
                {
                    // Close the node, so it is not expanded again
                    node.IsOpen = false;

                    foreach (var neighbor in this.GetNeighbors(node, end))
                    {
                        queue.Enqueue(neighbor, neighbor.TotalCost);
                    }
                }
            }

            return this.TracePath(start, end);
        }

        /// <summary>
        /// Returns the adjacent nodes of the passed node whose scores were
        /// improved, after updating their scores.
        /// </summary>
        /// <param name="node">The node to find the neighbors of.</param>
        /// <param name="end">The final end point of the path.</param>
        /// <returns>
        /// The updated adjacent nodes, cheapest first, preferring those that
        /// keep the current direction.
        /// </returns>
        private IEnumerable<PlacedItem> GetNeighbors(
            PlacedItem node,
            PlacedItem end)
        {
            // List of neighbor nodes
            var improved = new List<PlacedItem>();

            // Each anchor is a direction offset added to the current cell to reach an adjacent
            // cell.
            foreach (var adjacent in PlacedItem.Anchors)
            {
                var i = node.Location.GetXCoord() + adjacent.GetXCoord();
                var j = node.Location.GetYCoord() + adjacent.GetYCoord();

                if (i >= 0 && j >= 0 && i < this.rows && j < this.cols)
                {
                    // If this node does not exist..
                    if (this.grid[i, j] == null)
                    {
                        this.grid[i, j] = new PlacedItem(i, j);
                    }

                    var neighbor = this.grid[i, j];

                    // If the node we are working with is from another
                    // algorithm run, invalidate not only the computed costs,
                    // but also find out if we should consider this node
                    if (neighbor.RunId != this.runId)
                    {
                        neighbor.Parent = null;
                        neighbor.StepCost = 0;
                        // Only free cells and the end cell are open. Cells under a box stay
                        // closed, so the route goes around boxes but can enter the target.
                        neighbor.IsOpen = ReferenceEquals(neighbor, end) || !neighbor.IsBlocked;
                        neighbor.RunId = this.runId;
                    }

                    // If the node is free to move to, compute the estimates
                    // towards the end node and handle the total cost based on
                    // previous costs.
                    if (neighbor.IsOpen)
                    {
                        // The estimate is built from two measures toward the end cell, and both
                        // are added to the step cost in TotalCost.
                        neighbor.EstimateX = neighbor.Location.DistanceX(end.Location);
                        neighbor.EstimateY = neighbor.Location.DistanceY(end.Location);

                        // Every step between adjacent cells costs one
                        var g = node.StepCost + 1;

                        // If this node has not been reached yet or a shorter
                        // route to it has been found, update the node value
                        if (neighbor.StepCost == 0 || g < neighbor.StepCost)
                        {
                            neighbor.StepCost = g;
                            // The direction used to enter the cell is stored so later steps can
                            // prefer going straight, and TracePath can detect turns.
                            neighbor.Direction = adjacent;
                            neighbor.TotalCost = g + neighbor.EstimateX + neighbor.EstimateY;
                            neighbor.Parent = node;

                            improved.Add(neighbor);
                        }
                    }
                }
            }

            // With equal ranks, a neighbor that keeps the current heading comes first, so ties
            // favour straight runs. Only the order within one bucket is affected.
            return
                from neighbor in improved
                orderby neighbor.TotalCost, neighbor.Direction == node.Direction descending
                select neighbor;
        }

        /// <summary>
        /// Backtracks from the end to start node and constructs the path so
        /// far, drawing an arc at every turn.
        /// </summary>
        /// <param name="start">The node the path should end at.</param>
        /// <param name="end">The node to begin backtracking from.</param>
        /// <returns>The path from the specified end to start nodes.</returns>
        private GraphicsPath TracePath(PlacedItem start, PlacedItem end)
        {
            var path = new GraphicsPath();
            var cell = end;

            // The walk stops at the start cell or at the first cell without a parent, so an
            // unfinished search still yields a partial path.
            while (!ReferenceEquals(cell, start))
            {
                var parent = cell.Parent;

                if (parent == null)
                {
                    break;
                }

                // Determine the directions into this node and into its parent
                var endDirection = cell.Direction.Scale(-1d);
                // Both headings are negated so each points back toward the previous cell.
                var startDirection = parent.Direction.Scale(-1d);

                // The arc is drawn in the cell spanned by both nodes and the
                // corner between them
                var corner = parent.Location.Translate(
                    startDirection.GetXCoord(),
                    startDirection.GetYCoord());

                // The arc box is one cell, with its corner at the smallest column and row among
                // the node, its parent and the corner cell, scaled back to pixels.
                var bounds = new Rectangle(
                    ArrowSize * Math.Min(
                        cell.Location.GetYCoord(),
                        Math.Min(parent.Location.GetYCoord(), corner.GetYCoord())),
                    ArrowSize * Math.Min(
                        cell.Location.GetXCoord(),
                        Math.Min(parent.Location.GetXCoord(), corner.GetXCoord())),
                    ArrowSize,
                    ArrowSize);

                // Each pair of incoming and outgoing directions maps to a start angle and sweep
                // that rounds that turn. Straight steps match no case and add nothing, because the
                // next figure segment connects the arcs.
                if (endDirection == PlacedItem.Up &&
                    startDirection == PlacedItem.Left)
                {
                    path.AddArc(bounds, 0, -90);
                }
                else if (endDirection == PlacedItem.Up &&
                    startDirection == PlacedItem.Right)
                {
                    path.AddArc(bounds, 180, 90);
                }
                else if (endDirection == PlacedItem.Down &&
                    startDirection == PlacedItem.Left)
                {
                    path.AddArc(bounds, 0, 90);
                }
                else if (endDirection == PlacedItem.Down &&
                    startDirection == PlacedItem.Right)
                {
                    path.AddArc(bounds, 180, -90);
                }
                else if (endDirection == PlacedItem.Left &&
                    startDirection == PlacedItem.Up)
                {
                    path.AddArc(bounds, 90, 90);
                }
                else if (endDirection == PlacedItem.Left &&
                    startDirection == PlacedItem.Down)
                {
                    path.AddArc(bounds, -90, -90);
                }
                else if (endDirection == PlacedItem.Right &&
                    startDirection == PlacedItem.Up)
                {
                    path.AddArc(bounds, 90, -90);
                }
                else if (endDirection == PlacedItem.Right &&
                    startDirection == PlacedItem.Down)
                {
                    path.AddArc(bounds, -90, 90);
                }

                cell = parent;
            }

            return path;
        }
    }
}
