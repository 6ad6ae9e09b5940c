/*
 * Defines the Order entity with two mappings: Entity Framework attributes tie it to the
 * NORTHWNDModel Order type with OrderID as key, and LINQ to SQL Table and Column attributes map
 * the same members to dbo.Orders. Every setter wraps the assignment in ReportPropertyChanging and
 * ReportPropertyChanged, so the owning ObjectContext's change tracker can record the edit. Only
 * the OrderID setter skips the notifications when the value is unchanged; the other setters report
 * even when the same value is written again. CreateOrder is the only factory and sets nothing but
 * the key.
 */
namespace Webdiyer.Mvc3Demo.Models
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference = true makes DataContractSerializer write object ids and references, so an order
    /// reached twice in a graph is serialized once rather than duplicated.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="NORTHWNDModel", Name="Order")]
    [Table(Name="dbo.Orders")]
    public class Order : EntityObject
    {
        /// <summary>
        /// Builds an order with only its key set and every nullable column left null; for example,
        /// CreateOrder(10248) gives OrderID 10248 and nothing else.
        /// </summary>
        public static Order CreateOrder(int orderID)
        {
            Order order = new Order();
            order.OrderID = orderID;
            return order;
        }
        private int _OrderID;
        /// <summary>
        /// EntityKeyProperty=true makes OrderID the identity the context tracks the order by, and
        /// Column(IsPrimaryKey=true) gives it the same role in the LINQ to SQL mapping.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Column(IsPrimaryKey=true)]
        [DataMemberAttribute()]
        public int OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                // Writing the same id again skips both notifications, so it does not count as a
                // change to the order.
                if (_OrderID != value)
                {
                    // The tracker is told before and after the write, so the assignment has to
                    // stay between these two calls.
                    ReportPropertyChanging("OrderID");
                    _OrderID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OrderID");
                }
            }
        }
        private string _CustomerID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // There is no equality check here, so assigning the same customer id still goes
                // through both notifications.
                ReportPropertyChanging("CustomerID");
                // The true argument lets null through, matching IsNullable=true; passing false
                // would make a null value be rejected.
                _CustomerID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomerID");
            }
        }
        /// <summary>
        /// Nullable to match the column; null means no employee is set on the order.
        /// </summary>
        private Nullable<int> _EmployeeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public Nullable<int> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EmployeeID");
            }
        }
        /// <summary>
        /// A Nullable&lt;DateTime&gt; keeps a missing date as null instead of DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _OrderDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public Nullable<DateTime> OrderDate
        {
            get
            {
                return _OrderDate;
            }
            set
            {
                ReportPropertyChanging("OrderDate");
                _OrderDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderDate");
            }
        }

        private Nullable<DateTime> _RequiredDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public Nullable<DateTime> RequiredDate
        {
            get
            {
                return _RequiredDate;
            }
            set
            {
                ReportPropertyChanging("RequiredDate");
                _RequiredDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiredDate");
            }
        }
        /// <summary>
        /// The class sets no rule tying ShippedDate to OrderDate or RequiredDate; any combination,
        /// including null, is accepted.
        /// </summary>
        private Nullable<DateTime> _ShippedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public Nullable<DateTime> ShippedDate
        {
            get
            {
                return _ShippedDate;
            }
            set
            {
                ReportPropertyChanging("ShippedDate");
                _ShippedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShippedDate");
            }
        }
        /// <summary>
        /// Kept as a plain nullable int; this class has no navigation property for it.
        /// </summary>
        private Nullable<int> _ShipVia;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public Nullable<int> ShipVia
        {
            get
            {
                return _ShipVia;
            }
            set
            {
                ReportPropertyChanging("ShipVia");
                _ShipVia = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShipVia");
            }
        }
        /// <summary>
        /// Decimal keeps freight amounts exact, with no binary rounding as with double; null means
        /// no amount is recorded.
        /// </summary>
        private Nullable<decimal> _Freight;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public Nullable<decimal> Freight
        {
            get
            {
                return _Freight;
            }
            set
            {
                ReportPropertyChanging("Freight");
                _Freight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Freight");
            }
        }

        /// <summary>
        /// This and the Ship* string properties below follow the CustomerID pattern: nullable
        /// strings and notifications on every write.
        /// </summary>
        private string _ShipName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string ShipName
        {
            get
            {
                return _ShipName;
            }
            set
            {
                ReportPropertyChanging("ShipName");
                _ShipName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipName");
            }
        }

        private string _ShipAddress;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string ShipAddress
        {
            get
            {
                return _ShipAddress;
            }
            set
            {
                ReportPropertyChanging("ShipAddress");
                _ShipAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipAddress");
            }
        }

        private string _ShipCity;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                ReportPropertyChanging("ShipCity");
                _ShipCity = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipCity");
            }
        }

        private string _ShipRegion;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string ShipRegion
        {
            get
            {
                return _ShipRegion;
            }
            set
            {
                ReportPropertyChanging("ShipRegion");
                _ShipRegion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipRegion");
            }
        }

        private string _ShipPostalCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string ShipPostalCode
        {
            get
            {
                return _ShipPostalCode;
            }
            set
            {
                ReportPropertyChanging("ShipPostalCode");
                _ShipPostalCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipPostalCode");
            }
        }

        /// <summary>
        /// This is the last mapped column. A new column needs a backing field, the three mapping
        /// attributes and the same Changing, set, Changed setter to be both mapped and tracked.
        /// </summary>
        private string _ShipCountry;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Column]
        [DataMemberAttribute()]
        public string ShipCountry
        {
            get
            {
                return _ShipCountry;
            }
            set
            {
                ReportPropertyChanging("ShipCountry");
                _ShipCountry = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipCountry");
            }
        }
    }
}
