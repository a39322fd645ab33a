/*
 * Maps one row of dbo.VoltageEnvelope for LINQ to SQL, together with the VoltageEnvelopeCurve rows
 * that point to it through VoltageEnvelopeID. The EntitySet is created with attach and detach
 * handlers. Because of this, adding a curve to the collection sets that curve's VoltageEnvelope to
 * this envelope, and removing it sets the reference back to null. The same property-change
 * notifications as the other entities let a tracking context record edits.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FaultData.Database
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VoltageEnvelope")]
    public class VoltageEnvelope : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region [ Members ]

        // Fields
        private int _ID;
        private EntitySet<VoltageEnvelopeCurve> _VoltageEnvelopeCurves;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion

        #region [ Constructors ]

        public VoltageEnvelope()
        {
            // The handlers are bound once here and run on every add to or removal from the set.
            _VoltageEnvelopeCurves = new EntitySet<VoltageEnvelopeCurve>(attach_VoltageEnvelopeCurves, detach_VoltageEnvelopeCurves);
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// The database generates the key on insert, and it is copied back afterwards.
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
                // An unchanged value raises no events.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VoltageEnvelope_VoltageEnvelopeCurve", Storage="_VoltageEnvelopeCurves", ThisKey="ID", OtherKey="VoltageEnvelopeID")]
        public EntitySet<VoltageEnvelopeCurve> VoltageEnvelopeCurves
        {
            get
            {
                return this._VoltageEnvelopeCurves;
            }
            set
            {
                // The setter never replaces the EntitySet instance, so the attach and detach
                // handlers stay in place; Assign only moves the given items into it.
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

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region [ Methods ]

        private void attach_VoltageEnvelopeCurves(VoltageEnvelopeCurve entity)
        {
            // The changing event is raised on the envelope itself, although it is the curve's
            // reference that changes.
            this.SendPropertyChanging();
            // Assigning the reference from this side is what fills in the curve's
            // VoltageEnvelopeID, as ModelTests shows.
            entity.VoltageEnvelope = this;
        }

        private void detach_VoltageEnvelopeCurves(VoltageEnvelopeCurve entity)
        {
            this.SendPropertyChanging();
            // Clearing the reference resets the curve's VoltageEnvelopeID to 0.
            entity.VoltageEnvelope = null;
        }

        #endregion
    }
}
