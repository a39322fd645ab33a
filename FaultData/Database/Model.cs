/*
 * Maps database tables to classes for LINQ to SQL. A DataContext hands out one table per entity
 * type, and the entity classes carry the column and association mappings. MeterFileGroup and
 * MeterLine hold foreign keys to Meter and Line, and each link is kept consistent from both sides.
 * Setting the reference property updates the key and the other side's EntitySet, and adding to or
 * removing from an EntitySet calls back into that reference setter. Setters of the notifying
 * classes raise PropertyChanging before writing and PropertyChanged after, so a change tracker can
 * record original values. The remaining entity classes map only an identity key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FaultData.Database
{
    /// <summary>
    /// Data context for the meter, line and channel tables. Each property below returns this
    /// context's table for one mapped entity type, so queries through it share the context's change
    /// tracking.
    /// </summary>
    [Database(Name = "openXDA")]
    public class MeterInfoDataContext : DataContext
    {
        /// <summary>
        /// Shared by every instance made with the parameterless, string or IDbConnection
        /// constructors, so the attribute mapping is read once rather than per context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        #region Constructors
        /// <summary>
        /// Takes its connection string from the application settings.
        /// </summary>
        public MeterInfoDataContext() : 
            base(global::FaultData.Properties.Settings.Default.openXDAConnectionString, mappingSource)
        {
        }
        
        /// <summary>
        /// Uses the caller's connection string with the shared static mapping source.
        /// </summary>
        public MeterInfoDataContext(string connection) : 
            base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// Wraps a connection the caller already made, again with the shared static mapping source.
        /// </summary>
        public MeterInfoDataContext(System.Data.IDbConnection connection) : 
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The parameter hides the static mapping source, so the caller's mapping is the one used.
        /// </summary>
        public MeterInfoDataContext(string connection, MappingSource mappingSource) : 
            base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// Same as the string and mapping overload, but over a connection the caller already made.
        /// The parameter again hides the static field.
        /// </summary>
        public MeterInfoDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
            base(connection, mappingSource)
        {
        }
        #endregion
        #region Tables
        /// <summary>
        /// Every table property in this region forwards to GetTable on each read. No table is
        /// stored in a field of this class.
        /// </summary>
        public Table<MeterLocation> MeterLocations
        {
            get
            {
                return this.GetTable<MeterLocation>();
            }
        }
        
        public Table<MeasurementType> MeasurementTypes
        {
            get
            {
                return this.GetTable<MeasurementType>();
            }
        }
        
        public Table<Phase> Phases
        {
            get
            {
                return this.GetTable<Phase>();
            }
        }
        
        public Table<SeriesType> SeriesTypes
        {
            get
            {
                return this.GetTable<SeriesType>();
            }
        }
        
        public Table<MeterLocationLine> MeterLocationLines
        {
            get
            {
                return this.GetTable<MeterLocationLine>();
            }
        }
        
        public Table<MeterFileGroup> MeterFileGroups
        {
            get
            {
                return this.GetTable<MeterFileGroup>();
            }
        }
        
        public Table<Series> Series
        {
            get
            {
                return this.GetTable<Series>();
            }
        }
        
        public Table<Channel> Channels
        {
            get
            {
                return this.GetTable<Channel>();
            }
        }
        
        public Table<MeasurementCharacteristic> MeasurementCharacteristics
        {
            get
            {
                return this.GetTable<MeasurementCharacteristic>();
            }
        }
        
        public Table<Line> Lines
        {
            get
            {
                return this.GetTable<Line>();
            }
        }
        
        public Table<MeterLine> MeterLines
        {
            get
            {
                return this.GetTable<MeterLine>();
            }
        }
        
        public Table<Meter> Meters
        {
            get
            {
                return this.GetTable<Meter>();
            }
        }
        
        public Table<Structure> Structures
        {
            get
            {
                return this.GetTable<Structure>();
            }
        }
        
        public Table<BreakerChannel> BreakerChannels
        {
            get
            {
                return this.GetTable<BreakerChannel>();
            }
        }
        
        public Table<MeterMeterGroup> MeterMeterGroups
        {
            get
            {
                return this.GetTable<MeterMeterGroup>();
            }
        }
        #endregion
    }

    #region Entities
    /// <summary>
    /// Records that a file group came from a given meter. FileGroupID is a plain column with no
    /// association, so it can be changed freely.
    /// </summary>
    [Table(Name = "dbo.MeterFileGroup")]
    public class MeterFileGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, nameless argument is raised for every change. The change tracker only needs
        /// notice that a change is coming, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Stays 0 on a new instance unless set, until the insert syncs the generated value back.
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// Foreign key to Meter.ID. The Meter setter writes this field directly, so that path
        /// raises no PropertyChanged for MeterID.
        /// </summary>
        private int _MeterID;

        private int _FileGroupID;

        /// <summary>
        /// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false, which
        /// both the MeterID and Meter setters test.
        /// </summary>
        private EntityRef<Meter> _Meter;

        public MeterFileGroup()
        {
            // Assigns the default the field already has, so the reference starts unloaded and
            // unassigned and MeterID can still be set directly.
            this._Meter = default(EntityRef<Meter>);
        }

        /// <summary>
        /// The database assigns this IDENTITY key and it is read back on insert.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
                    // Must run before the field is written, because the change tracker snapshots
                    // the entity's original values on the first PropertyChanging.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// A new instance has 0 here, and clearing Meter puts it back to 0.
        /// </summary>
        [Column(Storage = "_MeterID", DbType = "Int NOT NULL")]
        public int MeterID
        {
            get
            {
                return this._MeterID;
            }
            set
            {
                if ((this._MeterID != value))
                {
                    // Once the Meter reference is loaded or assigned, the key can only change
                    // through the Meter property. Otherwise MeterID and Meter would name different
                    // rows.
                    if (this._Meter.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MeterID = value;
                    this.SendPropertyChanged("MeterID");
                }
            }
        }
        
        [Column(Storage="_FileGroupID", DbType="Int NOT NULL")]
        public int FileGroupID
        {
            get
            { 
                return this._FileGroupID;
            }
            set
            {
                // Compared as ints, so setting the same value raises no events.
                if ((this._FileGroupID != value))
                {
                    this.SendPropertyChanging();
                    this._FileGroupID = value;
                    this.SendPropertyChanged("FileGroupID");
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey marks this side as the one holding the key: MeterID here matches ID on
        /// Meter, the other end of the Meter_MeterFileGroup association.
        /// </summary>
        [Association(Name="Meter_MeterFileGroup", Storage="_Meter", ThisKey="MeterID", OtherKey="ID", IsForeignKey=true)]
        public Meter Meter
        {
            get
            {
                return this._Meter.Entity;
            }
            set
            {
                Meter previousValue = this._Meter.Entity;
                // Runs even when the value is unchanged but the reference was never loaded or
                // assigned, so the first assignment still marks it as set.
                if (((previousValue != value) 
                            || (this._Meter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this entity from the old
                        // meter's collection. If that removal sets Meter back to null, the
                        // re-entrant call finds null already stored and does nothing.
                        this._Meter.Entity = null;
                        previousValue.MeterFileGroups.Remove(this);
                    }
                    this._Meter.Entity = value;
                    if ((value != null))
                    {
                        // The reference is stored before this entity joins the new meter's
                        // collection, so a re-entrant set with the same meter stops at the check
                        // above.
                        value.MeterFileGroups.Add(this);
                        // Copies the meter's ID as it is now. ID is an IDENTITY column synced only
                        // on insert, so a meter not yet inserted does not have its database key
                        // here.
                        this._MeterID = value.ID;
                    }
                    else
                    {
                        // Clearing the meter leaves MeterID at 0, not null, because the column is
                        // a NOT NULL int.
                        this._MeterID = default(int);
                    }
                    // Only "Meter" is announced, although MeterID may also have changed in this
                    // call.
                    this.SendPropertyChanged("Meter");
                }
            }
        }

        /// <summary>
        /// Raised through SendPropertyChanging before every field write in the setters.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised through SendPropertyChanged after the write, carrying the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can change how notice is sent. With no handlers attached, nothing
        /// is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing notice, a new argument is made on each call because each one carries
        /// its property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Links a meter to a line it monitors. It also keeps its own copy of the line's name.
    /// </summary>
    [Table(Name = "dbo.MeterLine")]
    public class MeterLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared nameless changing argument, used the same way as in MeterFileGroup.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ID;
        
        private int _MeterID;
        
        /// <summary>
        /// Foreign key to Line.ID. The Line setter writes it directly, without a LineID
        /// notification.
        /// </summary>
        private int _LineID;

        private string _LineName;

        /// <summary>
        /// Starts unloaded and guards LineID the way _Meter guards MeterID.
        /// </summary>
        private EntityRef<Line> _Line;

        private EntityRef<Meter> _Meter;

        /// <summary>
        /// Both references begin with nothing loaded or assigned, so MeterID and LineID can be set
        /// directly until the matching reference is.
        /// </summary>
        public MeterLine()
        {
            this._Line = default(EntityRef<Line>);
            this._Meter = default(EntityRef<Meter>);
        }

        /// <summary>
        /// Database-generated key, read back on insert like the other identity keys.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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

        [Column(Storage = "_MeterID", DbType = "Int NOT NULL")]
        public int MeterID
        {
            get
            {
                return this._MeterID;
            }
            set
            {
                if ((this._MeterID != value))
                {
                    // Same rule as for MeterFileGroup: a loaded or assigned Meter reference blocks
                    // direct key changes.
                    if (this._Meter.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MeterID = value;
                    this.SendPropertyChanged("MeterID");
                }
            }
        }
        
        [Column(Storage="_LineID", DbType="Int NOT NULL")]
        public int LineID
        {
            get
            {
                return this._LineID;
            }
            set
            {
                if ((this._LineID != value))
                {
                    // A loaded or assigned Line reference blocks direct changes to LineID, for the
                    // same reason.
                    if (this._Line.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LineID = value;
                    this.SendPropertyChanged("LineID");
                }
            }
        }
        
        /// <summary>
        /// Declared non-null and at most 200 characters, so it must be set before insert. Setting
        /// Line does not update it.
        /// </summary>
        [Column(Storage="_LineName", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
        public string LineName
        {
            get
            {
                return this._LineName;
            }
            set
            {
                // String != compares by value, so assigning equal text raises nothing. A change
                // from null to empty text does raise both events.
                if ((this._LineName != value))
                {
                    this.SendPropertyChanging();
                    this._LineName = value;
                    this.SendPropertyChanged("LineName");
                }
            }
        }
        
        /// <summary>
        /// MeterLine holds the key for this association: LineID here matches Line.ID.
        /// </summary>
        [Association(Name="Line_MeterLine", Storage="_Line", ThisKey="LineID", OtherKey="ID", IsForeignKey=true)]
        public Line Line
        {
            get
            {
                return this._Line.Entity;
            }
            set
            {
                // Captured before any change so the old line can be detached from afterwards.
                Line previousValue = this._Line.Entity;
                if (((previousValue != value) 
                            || (this._Line.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removing this entity from the old line's MeterLines, so a
                        // re-entrant reset to null stops at the check above.
                        this._Line.Entity = null;
                        previousValue.MeterLines.Remove(this);
                    }
                    this._Line.Entity = value;
                    if ((value != null))
                    {
                        value.MeterLines.Add(this);
                        // Takes the line's current ID. A line not yet inserted does not have its
                        // database key here.
                        this._LineID = value.ID;
                    }
                    else
                    {
                        // With no line, LineID falls back to 0 because the column cannot hold
                        // null.
                        this._LineID = default(int);
                    }
                    // Only "Line" is announced, although LineID may also have changed in this
                    // call.
                    this.SendPropertyChanged("Line");
                }
            }
        }
        
        /// <summary>
        /// Second foreign-key association. A MeterLine's meter and line are set independently, and
        /// neither setter touches the other.
        /// </summary>
        [Association(Name="Meter_MeterLine", Storage="_Meter", ThisKey="MeterID", OtherKey="ID", IsForeignKey=true)]
        public Meter Meter
        {
            get
            {
                return this._Meter.Entity;
            }
            set
            {
                Meter previousValue = this._Meter.Entity;
                // Same guard as the Line setter: an unchanged reference is skipped once it has
                // been loaded or assigned.
                if (((previousValue != value) 
                            || (this._Meter.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Meter.Entity = null;
                        // Removing this entity from the old meter's MeterLines leaves the Line
                        // side untouched. The two associations are kept in step separately.
                        previousValue.MeterLines.Remove(this);
                    }
                    this._Meter.Entity = value;
                    if ((value != null))
                    {
                        value.MeterLines.Add(this);
                        // Copies the meter's ID at this moment. A meter not yet inserted gives its
                        // in-memory value, which is 0 on a new instance unless set.
                        this._MeterID = value.ID;
                    }
                    else
                    {
                        // The column is NOT NULL, so having no meter means a key of 0.
                        this._MeterID = default(int);
                    }
                    this.SendPropertyChanged("Meter");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Principal side of two associations: MeterFileGroup and MeterLine rows point at a meter
    /// through their MeterID. Only the identity key is mapped.
    /// </summary>
    [Table(Name = "dbo.Meter")]
    public class Meter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity key that dependents copy into their MeterID when their Meter property is set to
        /// this meter.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Holds the dependents whose Meter is this meter. The callbacks passed in the constructor
        /// keep set membership and each dependent's reference in step.
        /// </summary>
        private EntitySet<MeterFileGroup> _MeterFileGroups;

        private EntitySet<MeterLine> _MeterLines;

        public Meter()
        {
            // The two delegates run when an item enters or leaves the set. Because of them, a
            // plain Add or Remove on the set also rewrites the item's Meter reference and key.
            this._MeterFileGroups = new EntitySet<MeterFileGroup>(this.attach_MeterFileGroups, this.detach_MeterFileGroups);
            this._MeterLines = new EntitySet<MeterLine>(this.attach_MeterLines, this.detach_MeterLines);
        }

        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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

        /// <summary>
        /// There is no IsForeignKey here, because the key lives on MeterFileGroup.MeterID. This
        /// side only gathers the rows whose MeterID equals this ID.
        /// </summary>
        [Association(Name="Meter_MeterFileGroup", Storage="_MeterFileGroups", ThisKey="ID", OtherKey="MeterID")]
        public EntitySet<MeterFileGroup> MeterFileGroups
        {
            get
            {
                return this._MeterFileGroups;
            }
            set
            {
                // Assign replaces the set's contents with the given items, so items leaving and
                // joining pass through the detach and attach callbacks below.
                this._MeterFileGroups.Assign(value);
            }
        }

        [Association(Name="Meter_MeterLine", Storage="_MeterLines", ThisKey="ID", OtherKey="MeterID")]
        public EntitySet<MeterLine> MeterLines
        {
            get
            {
                return this._MeterLines;
            }
            set
            {
                this._MeterLines.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a group is added to MeterFileGroups. The meter first announces its own change,
        /// then points the group at itself, which also copies this meter's ID into the group. For
        /// example, adding a group to a meter whose ID is 7 leaves group.Meter as this meter and
        /// group.MeterID as 7.
        /// </summary>
        private void attach_MeterFileGroups(MeterFileGroup entity)
        {
            this.SendPropertyChanging();
            entity.Meter = this;
        }

        /// <summary>
        /// Runs when a group leaves the set. Clearing its Meter resets its MeterID to 0 and leaves
        /// the rest of the group as it was.
        /// </summary>
        private void detach_MeterFileGroups(MeterFileGroup entity)
        {
            this.SendPropertyChanging();
            entity.Meter = null;
        }

        /// <summary>
        /// Works like the file-group attach: the added MeterLine's Meter becomes this meter and its
        /// MeterID becomes this meter's ID.
        /// </summary>
        private void attach_MeterLines(MeterLine entity)
        {
            this.SendPropertyChanging();
            entity.Meter = this;
        }

        /// <summary>
        /// Setting Meter to null zeroes the MeterLine's MeterID but leaves its Line and LineID as
        /// they were.
        /// </summary>
        private void detach_MeterLines(MeterLine entity)
        {
            this.SendPropertyChanging();
            entity.Meter = null;
        }
    }

    /// <summary>
    /// Principal side of Line_MeterLine, where MeterLine rows refer to a line through LineID. Only
    /// the identity key is mapped.
    /// </summary>
    [Table(Name = "dbo.Line")]
    public class Line : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private EntitySet<MeterLine> _MeterLines;

        public Line()
        {
            // The attach and detach callbacks keep each MeterLine's Line reference matched to its
            // membership in this set.
            this._MeterLines = new EntitySet<MeterLine>(this.attach_MeterLines, this.detach_MeterLines);
        }

        /// <summary>
        /// Identity key that MeterLine rows copy into LineID when their Line property is set to
        /// this line.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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

        /// <summary>
        /// OtherKey is LineID, so the set holds the MeterLine rows whose LineID equals this line's
        /// ID.
        /// </summary>
        [Association(Name="Line_MeterLine", Storage="_MeterLines", ThisKey="ID", OtherKey="LineID")]
        public EntitySet<MeterLine> MeterLines
        {
            get
            {
                return this._MeterLines;
            }
            set
            {
                // As with Meter's sets, assigning replaces the contents, and each item in or out
                // passes through the callbacks below.
                this._MeterLines.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Adding a MeterLine here sets its Line to this line and copies this ID into its LineID.
        /// Its Meter side is untouched.
        /// </summary>
        private void attach_MeterLines(MeterLine entity)
        {
            this.SendPropertyChanging();
            entity.Line = this;
        }

        /// <summary>
        /// Removing a MeterLine clears its Line and sets its LineID to 0, while its meter link
        /// stays as it was.
        /// </summary>
        private void detach_MeterLines(MeterLine entity)
        {
            this.SendPropertyChanging();
            entity.Line = null;
        }
    }

    /// <summary>
    /// Maps only its identity key, through an auto-property. With no Storage given, the property
    /// itself is read and written. With no change notifications, the context has to spot edits by
    /// comparing against the values it saw at load.
    /// </summary>
    [Table(Name = "dbo.MeterLocation")]
    public class MeterLocation
    {
        /// <summary>
        /// With no Name given, the column name is taken from the member, so this maps to a column
        /// called ID.
        /// </summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    /// <summary>
    /// Same one-column shape as MeterLocation; only the table name differs.
    /// </summary>
    [Table(Name = "dbo.MeasurementType")]
    public class MeasurementType
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    [Table(Name = "dbo.Phase")]
    public class Phase
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    /// <summary>
    /// Same ID-only mapping. It has no association, so no other entity here navigates to it.
    /// </summary>
    [Table(Name = "dbo.SeriesType")]
    public class SeriesType
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    [Table(Name = "dbo.MeterLocationLine")]
    public class MeterLocationLine
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    /// <summary>
    /// Shares its name with the context's Series property: the type is the entity, and the property
    /// returns its table.
    /// </summary>
    [Table(Name = "dbo.Series")]
    public class Series
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    /// <summary>
    /// ID-only entity whose key is generated by the database and read back after insert, like each
    /// class in this group.
    /// </summary>
    [Table(Name = "dbo.Channel")]
    public class Channel
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    [Table(Name = "dbo.MeasurementCharacteristic")]
    public class MeasurementCharacteristic
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    [Table(Name = "dbo.Structure")]
    public class Structure
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    /// <summary>
    /// Another ID-only mapping with no change notification, so edits are found by comparison rather
    /// than by events.
    /// </summary>
    [Table(Name = "dbo.BreakerChannel")]
    public class BreakerChannel
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }

    /// <summary>
    /// Last of the ID-only entities. Like the others, it has no associations, so it cannot be
    /// reached from Meter or Line through navigation properties.
    /// </summary>
    [Table(Name = "dbo.MeterMeterGroup")]
    public class MeterMeterGroup
    {
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
    }
    #endregion
}
