/*
 * Maps dbo.VoltageEnvelopeCurve for LINQ to SQL as a link row joining one VoltageEnvelope to one
 * VoltageCurve through two integer foreign keys. Each key is held twice: as a raw ID field and as
 * an EntityRef to the parent object, and the setters keep the two in step. Setting a parent
 * reference removes this row from the old parent's VoltageEnvelopeCurves set, adds it to the new
 * parent's set, and copies the parent's ID into the key field. Once a reference has been loaded or
 * assigned, its raw ID can no longer be set directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FaultData.Database
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VoltageEnvelopeCurve")]
    public class VoltageEnvelopeCurve : INotifyPropertyChanging, INotifyPropertyChanged
    {

        #region [ Members ]

        // Fields
        private int _ID;
        private int _VoltageEnvelopeID;
        private int _VoltageCurveID;
        private EntityRef<VoltageEnvelope> _VoltageEnvelope;
        private EntityRef<VoltageCurve> _VoltageCurve;

        /// <summary>
        /// Shared empty-name argument reused for every changing notification, as in VoltageCurve.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region [ Constructors ]

        public VoltageEnvelopeCurve()
        {
            // Both references start empty and unloaded, so the ID setters accept values until a
            // parent object is assigned or loaded.
            this._VoltageEnvelope = default(EntityRef<VoltageEnvelope>);
            this._VoltageCurve = default(EntityRef<VoltageCurve>);
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Identity filled by the database and copied back after insert.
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
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoltageEnvelopeID", DbType="Int NOT NULL")]
        public int VoltageEnvelopeID
        {
            get
            {
                return this._VoltageEnvelopeID;
            }
            set
            {
                if ((this._VoltageEnvelopeID != value))
                {
                    // Once the parent object is known, changing only the ID would leave the key
                    // and the reference naming different rows. The setter therefore throws
                    // ForeignKeyReferenceAlreadyHasValueException, and callers must assign
                    // VoltageEnvelope instead.
                    if (this._VoltageEnvelope.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._VoltageEnvelopeID = value;
                    this.SendPropertyChanged("VoltageEnvelopeID");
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
                    // Same rule for the curve key: after VoltageCurve is loaded or assigned,
                    // change the reference, not this ID.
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

        /// <summary>
        /// IsForeignKey marks this row as the child side: its VoltageEnvelopeID matches the
        /// envelope's ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VoltageEnvelope_VoltageEnvelopeCurve", Storage="_VoltageEnvelope", ThisKey="VoltageEnvelopeID", OtherKey="ID", IsForeignKey=true)]
        public VoltageEnvelope VoltageEnvelope
        {
            get
            {
                return this._VoltageEnvelope.Entity;
            }
            set
            {
                VoltageEnvelope previousValue = this._VoltageEnvelope.Entity;
                // The second test lets a first assignment through even when the value matches the
                // empty entity. For example, assigning null to a never-loaded reference still
                // marks it assigned and sets the key to 0.
                if (((previousValue != value) 
                            || (this._VoltageEnvelope.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VoltageEnvelope.Entity = null;
                        previousValue.VoltageEnvelopeCurves.Remove(this);
                    }
                    this._VoltageEnvelope.Entity = value;
                    if ((value != null))
                    {
                        value.VoltageEnvelopeCurves.Add(this);
                        // Writes the field rather than the property, so the loaded-reference check
                        // in VoltageEnvelopeID does not throw; an envelope with ID 12 sets the key
                        // to 12.
                        this._VoltageEnvelopeID = value.ID;
                    }
                    else
                    {
                        // Without a parent the key falls back to 0.
                        this._VoltageEnvelopeID = default(int);
                    }
                    this.SendPropertyChanged("VoltageEnvelope");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VoltageCurve_VoltageEnvelopeCurve", Storage="_VoltageCurve", ThisKey="VoltageCurveID", OtherKey="ID", IsForeignKey=true)]
        public VoltageCurve VoltageCurve
        {
            get
            {
                return this._VoltageCurve.Entity;
            }
            set
            {
                VoltageCurve previousValue = this._VoltageCurve.Entity;
                if (((previousValue != value) 
                            || (this._VoltageCurve.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing first matters: Remove runs VoltageCurve's detach callback,
                        // which sets this property to null. That nested call sees the previous
                        // value already null and the reference already assigned, so it stops
                        // instead of recursing.
                        this._VoltageCurve.Entity = null;
                        previousValue.VoltageEnvelopeCurves.Remove(this);
                    }
                    this._VoltageCurve.Entity = value;
                    if ((value != null))
                    {
                        // Entity is stored before Add, so VoltageCurve's attach callback, which
                        // assigns this property again, finds the same value and does nothing. The
                        // key copies whatever ID the curve has now, e.g. 0 for a curve not yet
                        // inserted.
                        value.VoltageEnvelopeCurves.Add(this);
                        this._VoltageCurveID = value.ID;
                    }
                    else
                    {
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

        /// <summary>
        /// Sends the changed property's name; nothing is raised when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }


        #endregion
    }
}
