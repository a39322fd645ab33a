/*
 * Maps one row of dbo.VoltageCurvePoint for LINQ to SQL. It holds the row's identity key and the
 * key of the VoltageCurve it belongs to, and raises a changing event before and a changed event
 * after each real change so that a tracking context can record the old state. The VoltageCurve
 * setter keeps three things in step: the reference, the curve's VoltageCurvePoints collection and
 * VoltageCurveID. Once a curve has been loaded or assigned, the key can only change through that
 * reference.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FaultData.Database
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VoltageCurvePoint")]
    public class VoltageCurvePoint : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region [ Members ]

        // Fields
        private int _ID;
        private int _VoltageCurveID;
        private EntityRef<VoltageCurve> _VoltageCurve;

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// listeners learn that something will change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region [ Constructors ]

        public VoltageCurvePoint()
        {
            // A default EntityRef has no value loaded or assigned, so VoltageCurveID stays freely
            // settable until a curve is assigned.
            this._VoltageCurve = default(EntityRef<VoltageCurve>);
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// The database generates the value on insert, and AutoSync.OnInsert copies it back into
        /// _ID after SubmitChanges.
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
                // Assigning the current value raises no events and marks nothing as changed.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoltageCurveID", DbType="Int NOT NULL")]
        public int VoltageCurveID
        {
            get
            {
                return this._VoltageCurveID;
            }
            set
            {
                if ((this._VoltageCurveID != value))
                {
                    // Setting the key directly while a curve is attached would leave the two
                    // disagreeing, so it throws instead.
                    if (this._VoltageCurve.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._VoltageCurveID = value;
                    this.SendPropertyChanged("VoltageCurveID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VoltageCurve_VoltageCurvePoint", Storage="_VoltageCurve", ThisKey="VoltageCurveID", OtherKey="ID", IsForeignKey=true)]
        public VoltageCurve VoltageCurve
        {
            get
            {
                return this._VoltageCurve.Entity;
            }
            set
            {
                VoltageCurve previousValue = this._VoltageCurve.Entity;
                // The second test lets the first assignment run even when it is null, so the
                // reference becomes "assigned" and the key is reset to 0.
                if (((previousValue != value) 
                            || (this._VoltageCurve.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old collection. If that
                        // collection's removal handler sets VoltageCurve back to null, it then
                        // finds the old and new values both null and does nothing.
                        this._VoltageCurve.Entity = null;
                        previousValue.VoltageCurvePoints.Remove(this);
                    }
                    this._VoltageCurve.Entity = value;
                    if ((value != null))
                    {
                        value.VoltageCurvePoints.Add(this);
                        // The key is copied as the curve's ID stands at this moment, so a curve
                        // that has not been inserted yet gives 0.
                        this._VoltageCurveID = value.ID;
                    }
                    else
                    {
                        // Clearing the reference resets the key to 0, for example from 5 to 0.
                        this._VoltageCurveID = default(int);
                    }
                    this.SendPropertyChanged("VoltageCurve");
                }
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

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new event args object is built for each call because, unlike the changing
                // event, it carries the property name.
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
