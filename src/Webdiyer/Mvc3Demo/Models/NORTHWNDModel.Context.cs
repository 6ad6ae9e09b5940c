/*
 * An Entity Framework ObjectContext over the OrderEntities container. It exposes Order rows as a
 * cached ObjectSet, queues new orders for insertion, and calls a GetPagedOrders function import
 * that returns one range of orders. All three constructors turn lazy loading on, so related data
 * can load when first accessed. Both GetPagedOrders overloads build typed parameters whether or
 * not a bound is given and leave the slicing to the store function.
 */
namespace Webdiyer.Mvc3Demo.Models
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public class OrderEntities : ObjectContext
    {
        /// <summary>
        /// Reads the connection string named OrderEntities from configuration; the second argument
        /// is the default container name used to resolve entity set names such as Orders.
        /// </summary>
        public OrderEntities()
            : base("name=OrderEntities", "OrderEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes a full connection string or a name=... reference directly, with the same default
        /// container.
        /// </summary>
        public OrderEntities(string connectionString)
            : base(connectionString, "OrderEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public OrderEntities(EntityConnection connection)
            : base(connection, "OrderEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Null until the Orders getter first runs.
        /// </summary>
        private ObjectSet<Order> _Orders;
    
        public ObjectSet<Order> Orders
        {
            get
            {
                // Creates the set once per context, so later reads return the same ObjectSet
                // instance.
                if ((this._Orders == null))
                {
                    this._Orders = base.CreateObjectSet<Order>("Orders");
                }
                return this._Orders;
            }
        }

        public void AddToOrders(Order order)
        {
            // Puts the order in the Added state; nothing reaches the database until SaveChanges is
            // called on this context.
            base.AddObject("Orders", order);
        }
    
        public ObjectResult<Order> GetPagedOrders(Nullable<int> startIndex, Nullable<int> endIndex)
        {
            ObjectParameter startIndexParameter;
            // A missing bound still needs a parameter of the right type, so a null startIndex
            // gives an int parameter with no value instead of leaving the parameter out.
            if (startIndex.HasValue)
            {
                startIndexParameter = new ObjectParameter("startIndex", startIndex);
            }
            else
            {
                startIndexParameter = new ObjectParameter("startIndex", typeof(int));
            }
    
            ObjectParameter endIndexParameter;
            if (endIndex.HasValue)
            {
                endIndexParameter = new ObjectParameter("endIndex", endIndex);
            }
            else
            {
                endIndexParameter = new ObjectParameter("endIndex", typeof(int));
            }
            // The ObjectResult can be enumerated only once; with the default merge option the
            // returned orders are tracked by this context.
            return base.ExecuteFunction<Order>("GetPagedOrders", startIndexParameter, endIndexParameter);
        }
    
        /// <summary>
        /// Same as the overload above, except that mergeOption decides how returned orders merge
        /// with entities this context already tracks; for example, NoTracking leaves them
        /// untracked.
        /// </summary>
        public ObjectResult<Order> GetPagedOrders(Nullable<int> startIndex, Nullable<int> endIndex, MergeOption mergeOption)
        {
            ObjectParameter startIndexParameter;
            if (startIndex.HasValue)
            {
                startIndexParameter = new ObjectParameter("startIndex", startIndex);
            }
            else
            {
                startIndexParameter = new ObjectParameter("startIndex", typeof(int));
            }
    
            ObjectParameter endIndexParameter;
            if (endIndex.HasValue)
            {
                endIndexParameter = new ObjectParameter("endIndex", endIndex);
            }
            else
            {
                endIndexParameter = new ObjectParameter("endIndex", typeof(int));
            }
            return base.ExecuteFunction<Order>("GetPagedOrders", mergeOption, startIndexParameter, endIndexParameter);
        }
    }
}
