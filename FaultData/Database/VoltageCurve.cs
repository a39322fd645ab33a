/*
 * Maps the dbo.VoltageCurve table for LINQ to SQL. Each row has a database-generated integer key
 * and a required name, and owns two child collections matched on VoltageCurveID. Scalar setters
 * raise PropertyChanging before a real change and PropertyChanged after it, so a change-tracking
 * DataContext can see edits. The constructor builds both EntitySet fields with attach and detach
 * callbacks. Adding or removing a child through either collection therefore points that child's
 * VoltageCurve reference at this object or clears it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FaultData.Database
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VoltageCurve")]
    public class VoltageCurve : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region [ Members ]

        // Fields
        private int _ID;
        private string _Name;
        private EntitySet<VoltageCurvePoint> _VoltageCurvePoints;
        private EntitySet<VoltageEnvelopeCurve> _VoltageEnvelopeCurves;

        /// <summary>
        /// One shared argument object with an empty property name is passed on every changing
        /// notification, so nothing is allocated per change; listeners learn that something will
        /// change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region [ Constructors ]

        public VoltageCurve()
        {
            // The set calls these callbacks when items are added or removed, which keeps each
            // child's back-reference in line with set membership.
            _VoltageCurvePoints = new EntitySet<VoltageCurvePoint>(attach_VoltageCurvePoints, detach_VoltageCurvePoints);
            _VoltageEnvelopeCurves = new EntitySet<VoltageEnvelopeCurve>(attach_VoltageEnvelopeCurves, detach_VoltageEnvelopeCurves);
        }

        #endregion

        #region [ Properties ]
        /// <summary>
        /// The database fills this identity value, and AutoSync.OnInsert copies it back onto the
        /// object after an insert; until then a new object holds 0 unless it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Assigning the current value is a no-op and raises neither event.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Maps to a required column of up to 200 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Children belong here when their VoltageCurveID equals this ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VoltageCurve_VoltageCurvePoint", Storage="_VoltageCurvePoints", ThisKey="ID", OtherKey="VoltageCurveID")]
        public EntitySet<VoltageCurvePoint> VoltageCurvePoints
        {
            get
            {
                return this._VoltageCurvePoints;
            }
            set
            {
                // Assign replaces the set's contents rather than the set object itself, so the
                // attach and detach callbacks stay wired.
                this._VoltageCurvePoints.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VoltageCurve_VoltageEnvelopeCurve", Storage="_VoltageEnvelopeCurves", ThisKey="ID", OtherKey="VoltageCurveID")]
        public EntitySet<VoltageEnvelopeCurve> VoltageEnvelopeCurves
        {
            get
            {
                return this._VoltageEnvelopeCurves;
            }
            set
            {
                this._VoltageEnvelopeCurves.Assign(value);
            }
        }

        #endregion

        #region [ Events ]

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new argument carrying the changed property's name each time; with no
        /// subscribers nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Raises this curve's changing event first, then points the child at this curve.
        /// </summary>
        private void attach_VoltageCurvePoints(VoltageCurvePoint entity)
        {
            this.SendPropertyChanging();
            entity.VoltageCurve = this;
        }

        /// <summary>
        /// Mirror of attach: clears the child's reference so it no longer names this curve.
        /// </summary>
        private void detach_VoltageCurvePoints(VoltageCurvePoint entity)
        {
            this.SendPropertyChanging();
            entity.VoltageCurve = null;
        }
        private void attach_VoltageEnvelopeCurves(VoltageEnvelopeCurve entity)
        {
            this.SendPropertyChanging();
            entity.VoltageCurve = this;
        }

        private void detach_VoltageEnvelopeCurves(VoltageEnvelopeCurve entity)
        {
            this.SendPropertyChanging();
            entity.VoltageCurve = null;
        }

        #endregion
    }    
}
