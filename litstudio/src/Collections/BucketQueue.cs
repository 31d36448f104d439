namespace Collections
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using StringResources;

    /// <summary>
    /// A priority queue optimized for use in path finding algorithms.
    /// </summary>
    /// <typeparam name="T">
    /// The element type.
    /// </typeparam>
    internal sealed class BucketQueue<T>
    {
        // The actual storage structure used for the queue is a sorted list
        // that maps priority to a queue declared using the element type.
        private readonly SortedList<int, Queue<T>> buckets;

        /// <summary>
        /// Initializes a new instance of the <see cref="BucketQueue{T}"/> class.
        /// </summary>
        public BucketQueue()
        {
            this.buckets = new SortedList<int, Queue<T>>();
        }

        /// <summary> 
        /// Gets the number of distinct priorities in the queue.
        /// </summary>
        /// <returns>The number of priority buckets.</returns>
        public int BucketCount()
        {
            // This is zero exactly when the queue is empty, because empty buckets are always
            // removed.
            return this.buckets.Count;
        }

        /// <summary>
        /// Adds the specified element to the queue.
        /// </summary>
        /// <param name="item">The element to add to the collection.</param>
        /// <param name="priority">
        /// The priority of the element. Lower values are dequeued first.
        /// </param>
        public void Enqueue(T item, int priority)
        {
            // A null check on a generic T only takes effect for reference types and nullable
            // types.
            if (item == null)
            {
                throw new ArgumentNullException(StringTable.iJJv37ax8o(10230));
            }

            // if the priority is already present in the list
            Queue<T> bucket;
            if (this.buckets.TryGetValue(priority, out bucket))
            {
                bucket.Enqueue(item);
                return;
            }

            // If the priority is not present, create a new queue and add it
            // to the list.
            bucket = new Queue<T>();
            this.buckets.Add(priority, bucket);
            bucket.Enqueue(item);
        }

        /// <summary>
        /// Removes an item from the queue.
        /// </summary>
        /// <returns>
        /// The removed item with the highest priority from the queue.
        /// </returns>
        public T Dequeue()
        {
            // This throws when the queue is empty, so callers must check BucketCount first.
            // SortedList keeps the lowest key first.
            var first = this.buckets.First();
            var bucket = first.Value;
            var item = bucket.Dequeue();

            // Was this the last element with this priority?
            if (bucket.Count == 0)
            {
                // Empty buckets are removed at once, which keeps BucketCount equal to zero only
                // when no items remain.
                this.buckets.Remove(first.Key);
            }

            return item;
        }

        /// <summary>
        /// Clears the queue.
        /// </summary>
        public void Clear()
        {
            this.buckets.Clear();
        }
    }
}
